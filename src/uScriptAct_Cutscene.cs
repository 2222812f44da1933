/*
 * Graph node that plays a cutscene clip through the static CameraBehavior and reports when it
 * ends. Activate hooks the finish callback and then starts playback. The callback unhooks itself
 * and raises Finished.
 */
using UnityEngine;

[FriendlyName("CutScene Camera", "Activate/Deactivate CutScene Camera")]
[NodePath("!Project-Z/Actions/Cutscene")][NodeCopyright("Copyright 2011 by Detox Studios LLC")][NodeToolTip("Gets the Layer of a GameObject.")][NodeAuthor("Detox Studios LLC", "http://www.detoxstudios.com")][NodeHelp("http://www.uscript.net/docs/index.php?title=Node_Reference_Guide#Get_Game_Object_Layer")]
public class uScriptAct_Cutscene : uScriptLogic
{
	public uScriptAct_Cutscene()
	{
	}
	
	[FriendlyName("Out")]
    public bool Out { get { return true; } }
	
	[FriendlyName("Activate")]
	public void Activate(
		AnimationClip AnimationClip
    )
    {
		// Subscribed before ForceStart so the handler is already in place when playback begins;
		// each Activate adds one subscription.
		CameraBehavior.OnAnimationFinished += OnFinished;
		
		CameraBehavior.ForceStart( AnimationClip, true );
	}
	
	
    [FriendlyName("Deactivate")]
	public void Deactivate(
		AnimationClip AnimationClip
    )
    {
		CameraBehavior.ForceStop();
    }
	
    public delegate void uScriptEventHandler(object sender, System.EventArgs args);
	
	[FriendlyName("Finished")]
	public event uScriptEventHandler FinishedPlaying;

	private void OnFinished()
	{
		// Removing the handler first means a single Activate raises Finished at most once.
		CameraBehavior.OnAnimationFinished -= OnFinished;

		if(FinishedPlaying != null)
		{
			FinishedPlaying(this, new System.EventArgs());
		}
	}
}
