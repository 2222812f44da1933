// Stand-in for the uScript visual-scripting runtime: the scene's master object and its global events.
using System;
using System.Collections;
using UnityEngine;

/// <summary>On the scene's uScript master object; the graphs find the master through LatestMaster.</summary>
public class uScript_MasterComponent : MonoBehaviour
{
	public static GameObject LatestMaster;

	private void Awake()
	{
		LatestMaster = gameObject;
	}
}

/// <summary>Raises uScriptStart when the scene starts and uScriptLateStart on the frame after.</summary>
public class uScript_Global : MonoBehaviour
{
	public delegate void uScriptEventHandler(object sender, EventArgs args);

	public event uScriptEventHandler uScriptStart;
	public event uScriptEventHandler uScriptLateStart;

	private IEnumerator Start()
	{
		if (uScriptStart != null)
			uScriptStart(this, new EventArgs());
		yield return null;
		if (uScriptLateStart != null)
			uScriptLateStart(this, new EventArgs());
	}
}

/// <summary>Listens for OnGUI on behalf of a graph.</summary>
public class uScript_GUI : MonoBehaviour
{
}
