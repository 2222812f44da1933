using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Marks left on the level. A decal lies on the hit surface facing inDirection and sticks to the
/// object hit; it is a blank placeholder (a renderer with no art). The oldest decals are removed
/// when there are more than MAX_DECALS.
/// </summary>
public static class DecalManager
{
	public enum DecalType
	{
		Blood,
	}

	const int MAX_DECALS = 50;

	static readonly Queue<GameObject> m_Decals = new Queue<GameObject>();

	public static void CreateDecal(DecalType inType, ref RaycastHit inHit, Vector3 inDirection, float inScale, SkinnedMeshRenderer inRenderer)
	{
		GameObject decal = new GameObject("Decal " + inType);
		decal.AddComponent<MeshRenderer>();
		decal.transform.position = inHit.point;
		decal.transform.rotation = Quaternion.LookRotation(inDirection);
		decal.transform.localScale = inScale * Vector3.one;
		decal.transform.parent = inHit.collider.transform;

		m_Decals.Enqueue(decal);
		if (m_Decals.Count > MAX_DECALS)
			Object.Destroy(m_Decals.Dequeue());
	}
}
