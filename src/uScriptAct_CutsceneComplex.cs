/*
 * Graph node that plays a cutscene like the simple clip node, but it names the animated
 * GameObject, the clip and a camera reference instead of taking a clip. Activate hooks the finish
 * callback on the static CameraBehavior before starting playback. The callback unhooks itself and
 * raises Finished, so each Activate yields at most one Finished.
 */
using UnityEngine;

[FriendlyName("CutScene Camera Complex", "Activate/Deactivate CutScene Camera")]
[NodePath("!Project-Z/Actions/Cutscene")][NodeCopyright("Copyright 2011 by Detox Studios LLC")][NodeToolTip("Gets the Layer of a GameObject.")][NodeAuthor("Detox Studios LLC", "http://www.detoxstudios.com")][NodeHelp("http://www.uscript.net/docs/index.php?title=Node_Reference_Guide#Get_Game_Object_Layer")]
public class uScriptAct_CutsceneComplex : uScriptLogic
{
	public uScriptAct_CutsceneComplex()
	{
	}
	
	[FriendlyName("Out")]
    public bool Out { get { return true; } }
	
	[FriendlyName("Activate")]
	public void Activate(
		GameObject Animation,
		string ClipName,
		string CameraReference,
		bool HandleFadeOutInAnimation = true
    )
    {
		CameraBehavior.OnAnimationFinished += OnFinished;
		
		// HandleFadeOutInAnimation is true unless the graph sets it otherwise.
		CameraBehavior.ForceStart( Animation, ClipName, CameraReference, HandleFadeOutInAnimation );
	}
	
    [FriendlyName("Deactivate")]
	public void Deactivate(
		GameObject Animation,
		string ClipName,
		string CameraReference,
		bool HandleFadeOutInAnimation = true
    )
    {
		// All inputs are ignored here; whatever CameraBehavior is playing is stopped.
		CameraBehavior.ForceStop();
    }

    public delegate void uScriptEventHandler(object sender, System.EventArgs args);
	
	[FriendlyName("Finished")]
	public event uScriptEventHandler FinishedPlaying;

	private void OnFinished()
	{
		CameraBehavior.OnAnimationFinished -= OnFinished;

		if(FinishedPlaying != null)
		{
			FinishedPlaying(this, new System.EventArgs());
		}
	}
}
