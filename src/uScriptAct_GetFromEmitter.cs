/*
 * Graph node that reads an emitter's spawned objects and outputs the first one plus all of them as
 * an array.
 */
using UnityEngine;
using System.Collections.Generic;

[NodeCopyright("Copyright 2011 by Detox Studios LLC")]
[NodeToolTip("Start and stop particle emitters. Optionally clear all particles before starting or after stopping.")]
[NodePath("!Project-Z/Actions/AI")]
[NodeHelp("http://www.uscript.net/docs/index.php?title=Node_Reference_Guide#Particles")]
[NodeAuthor("Detox Studios LLC", "http://www.detoxstudios.com")]
[FriendlyName("Get AI from Emitter", "Get AI from Emitter")]
public class uScriptAct_GetFromEmitter : uScriptLogic
{
	public uScriptAct_GetFromEmitter() {}
	
	public bool Out
	{
		get
		{
			return true;
		}
	}

	public void Get( GameObject Emitter, out GameObject FirstSpawned, out GameObject[] AllSpawned )
	{
		FirstSpawned = null;
		// These defaults mean a missing emitter or component yields null and an empty array
		// instead of unassigned outputs.
		AllSpawned = new GameObject[0];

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
		
		// ToArray makes a new array, so later changes to the list do not alter it. With three
		// objects spawned, AllSpawned has length 3 and FirstSpawned is element 0; with none,
		// FirstSpawned stays null.
		AllSpawned = emittedObjects.ToArray();
		
		if (emittedObjects.Count > 0)
		{
			FirstSpawned = emittedObjects[0];
		}
	}
}
