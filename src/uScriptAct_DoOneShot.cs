/*
 * Graph node that calls DoOneShot on each given OneShotMonoBehaviour.
 */
using UnityEngine;

[FriendlyName("Do One Shot", "Do One Shot!")]
[NodeCopyright("Copyright 2011 by Detox Studios LLC")]
[NodeToolTip("Start and stop particle emitters. Optionally clear all particles before starting or after stopping.")]
[NodeAuthor("Detox Studios LLC", "http://www.detoxstudios.com")]
[NodePath("!Project-Z/Actions/Behavior")]
[NodeHelp("http://www.uscript.net/docs/index.php?title=Node_Reference_Guide#Particles")]
public class uScriptAct_DoOneShot : uScriptLogic
{
	public uScriptAct_DoOneShot()
	{
	}
	
	public bool Out
	{
		get
		{
			return true;
		}
	}
	
	[FriendlyName("Do One Shot")]
	public void DoOneShot( OneShotMonoBehaviour[] Targets )
	{
		// Targets run in array order; an empty array calls nothing and the node still reports Out.
		foreach (OneShotMonoBehaviour t in Targets)
		{
			t.DoOneShot();
		}
	}
}
