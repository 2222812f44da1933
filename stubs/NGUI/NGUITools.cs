// Stand-in for the NGUI plug-in (2.x): helpers for building widgets at run time.
using UnityEngine;

public static class NGUITools
{
	/// <summary>A copy of the prefab under parent, placed at the parent's origin on its layer.</summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = (GameObject)Object.Instantiate(prefab);
		Transform t = go.transform;
		t.parent = parent.transform;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;
		go.layer = parent.layer;
		return go;
	}
}
