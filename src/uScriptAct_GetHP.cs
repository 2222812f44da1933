/*
 * Graph node that reads the player's current HP and returns it through the HP out socket.
 */
using UnityEngine;

[NodeCopyright("Copyright 2011 by Detox Studios LLC")]
[NodePath("!Project-Z/Actions/PlayerStatus")]

[NodeAuthor("Detox Studios LLC", "http://www.detoxstudios.com")]
[NodeHelp("http://www.uscript.net/docs/index.php?title=Node_Reference_Guide#Get_Game_Object_Layer")]
[NodeToolTip("Gets the Layer of a GameObject.")]
[FriendlyName("Get players HP", "Set players HP")]
public class uScriptAct_GetHP : uScriptLogic
{

    [FriendlyName("Out")]
    public bool Out { get { return true; } }

    [FriendlyName("Get")]
    public void Get(
        out float HP
        )
    {
        // This reads PlayerStatus.Player directly, so a player must exist when the node fires.
        HP = PlayerStatus.Player.GetHP();
    }
}
