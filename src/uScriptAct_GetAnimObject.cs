/*
 * Graph node that outputs the GameObject holding the first Animation found on a zombie or its
 * children. It outputs null when there is none.
 */
using UnityEngine;

[NodeCopyright("Copyright 2011 by Detox Studios LLC")]
[NodeToolTip("Start and stop particle emitters. Optionally clear all particles before starting or after stopping.")]
[NodePath("!Project-Z/Actions/AI")]
[NodeHelp("http://www.uscript.net/docs/index.php?title=Node_Reference_Guide#Particles")]
[NodeAuthor("Detox Studios LLC", "http://www.detoxstudios.com")]
[FriendlyName("Get Anim Object", "Get Anim Object")]
public class uScriptAct_GetAnimObject : uScriptLogic
{
	public uScriptAct_GetAnimObject() {}
	
	public bool Out
	{
		get
		{
			return true;
		}
	}

	public void Get( GameObject Zombie, out GameObject AnimationGameObject )
	{
		// Set first because an out parameter must be assigned before any return, so both error
		// paths output null.
		AnimationGameObject = null;
		if (Zombie == null)
		{
			Debug.LogError("This isn't valid Zombie: null");
			return;
		}
		
		// Unity searches the object itself before its children and returns the first Animation
		// found.
		Animation animation = Zombie.GetComponentInChildren<Animation>();
		
		if (animation == null )
		{
			Debug.LogError("This isn't valid Zombie: " + Zombie.name);
			return;
		}

		AnimationGameObject = animation.gameObject;
	}
}
