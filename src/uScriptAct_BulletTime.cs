/*
 * Graph node that drives the static BulletTime controller. Activate force-starts it for the given
 * duration, Deactivate force-stops it, and Enable and Disable set its IsEnabled flag.
 */
using UnityEngine;

[NodeCopyright("Copyright 2011 by Detox Studios LLC")]
[NodePath("!Project-Z/Actions/PlayerStatus")]

[NodeAuthor("Detox Studios LLC", "http://www.detoxstudios.com")]
[NodeHelp("http://www.uscript.net/docs/index.php?title=Node_Reference_Guide#Get_Game_Object_Layer")]
[NodeToolTip("Gets the Layer of a GameObject.")]
[FriendlyName("BulletTime", "Activate/Deactivate BulletTime")]
public class uScriptAct_BulletTime : uScriptLogic
{

    /// <summary>
    /// Out always reads true, so the graph carries on after any input fires.
    /// </summary>
    [FriendlyName("Out")]
    public bool Out { get { return true; } }

    [FriendlyName("Activate")]
    public void Activate(
        [SocketState( false, false )]
        [FriendlyName( "Duration" )]
        [DefaultValue(-1f)]
        float Duration
        )
    {
        // Duration defaults to -1 on the node. It and the two trailing -1 arguments reach
        // ForceStart unchanged, so what those values mean is decided inside BulletTime.
        BulletTime.ForceStart( Duration, -1, -1 );
    }

    [FriendlyName("Deactivate")]
    public void Deactivate(
        [SocketState( false, false )]
        [DefaultValue(-1f)]
        float Duration)
    {
        BulletTime.ForceStop();
    }

    [FriendlyName("Enable")]
    public void Enable(
        [SocketState( false, false )]
        [DefaultValue(-1f)]
        float Duration)
    {
        BulletTime.IsEnabled = true;
    }

    [FriendlyName("Disable")]
    public void Disable(
        [SocketState( false, false )]
        [DefaultValue(-1f)]
        float Duration)
    {
        BulletTime.IsEnabled = false;
    }

}
