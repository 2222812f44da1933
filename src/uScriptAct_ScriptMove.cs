/*
 * Graph node that gives a zombie's BehaviorScript a new target transform. It raises Finished when
 * that script calls back.
 */
using UnityEngine;

[NodeCopyright("Copyright 2011 by Detox Studios LLC")]
[NodeToolTip("Start and stop particle emitters. Optionally clear all particles before starting or after stopping.")]
[NodePath("!Project-Z/Actions/AI")]
[NodeHelp("http://www.uscript.net/docs/index.php?title=Node_Reference_Guide#Particles")]
[NodeAuthor("Detox Studios LLC", "http://www.detoxstudios.com")]
[FriendlyName("ScriptMove", "ScriptMove")]
public class uScriptAct_ScriptMove : uScriptLogic
{
	public uScriptAct_ScriptMove()
	{
	}
	
	public bool Out
	{
		get
		{
			return true;
		}
	}

	public void Move( GameObject Zombie, Transform Target )
	{
		if (Zombie == null)
		{
			Debug.LogError("This isn't valid Scripted Zombie: null");
			return;
		}
		
		BehaviorScript behaviorScript = Zombie.GetComponent<BehaviorScript>();

		if (behaviorScript == null )
		{
			Debug.LogError("This isn't valid Scripted Zombie: " + Zombie.name);
			return;
		}
		
		// OnFinished is handed over as the callback, so Finished fires whenever BehaviorScript
		// invokes it; Target is passed on as given.
		behaviorScript.SetNewTargetTransform( Target, OnFinished );
	}
	
	[FriendlyName("Finished")]
	public event System.EventHandler FinishedOut;

	/// <summary>
	/// Raises FinishedOut only when a graph has attached a listener.
	/// </summary>
	private void OnFinished()
	{
		if(FinishedOut != null)
		{
			FinishedOut(this, new System.EventArgs());
		}
	}
}
