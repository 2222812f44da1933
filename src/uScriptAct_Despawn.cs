/*
 * Graph node that removes every object an emitter has spawned and then disables the emitter
 * component. A null emitter, or one without EmitterBase, is only logged and nothing changes.
 */
using UnityEngine;
using System.Collections.Generic;

[NodeCopyright("Copyright 2011 by Detox Studios LLC")]
[NodeToolTip("Start and stop particle emitters. Optionally clear all particles before starting or after stopping.")]
[NodePath("!Project-Z/Actions/AI")]
[NodeHelp("http://www.uscript.net/docs/index.php?title=Node_Reference_Guide#Particles")]
[NodeAuthor("Detox Studios LLC", "http://www.detoxstudios.com")]
[FriendlyName("Despawn Emitted", "Despawn Emitted")]
public class uScriptAct_Despawn : uScriptLogic
{
	public uScriptAct_Despawn() {}
	
	public bool Out
	{
		get
		{
			return true;
		}
	}
	
	public void Despawn( GameObject Emitter )
	{
		if (Emitter == null)
		{
			Debug.LogError("This isn't valid Emitter: null");
			return;
		}
		
		EmitterBase emitterBase = Emitter.GetComponent<EmitterBase>();
		
		if (emitterBase == null )
		{
			Debug.LogError("This isn't valid Emitter: " + Emitter.name);
			return;
		}
		
		List<GameObject> emittedObjects = emitterBase.GetEmittedObjects();
		
		foreach (GameObject emittedObject in emittedObjects)
		{
			// Lifting each object 1000 units moves it away at once, while Destroy below removes it
			// only after 0.5 seconds.
			emittedObject.transform.position += 1000.0f * Vector3.up;
			
			GameObject.Destroy(emittedObject, 0.5f);
		}
		
		// Disabling the component stops Unity's update callbacks on it; this happens after the
		// spawned objects are handled.
		emitterBase.enabled = false;
	}
}
