// Stand-in for the Unity engine: ray casts against the colliders in the scene. There is no physics
// simulation; a collider is the box of its object (the unit cube under the object's transform), and
// a ray hits the enabled colliders of active objects on the layers of the mask, nearest first.

namespace UnityEngine
{
	public struct RaycastHit
	{
		public Vector3 point;
		public Vector3 normal;
		public Collider collider;
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = new RaycastHit();
			Vector3 dir = direction.normalized;
			float nearest = distance;
			bool found = false;
			foreach (Collider c in Object.FindObjectsOfType(typeof(Collider)))
			{
				if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0)
					continue;
				float enter;
				Vector3 normal;
				if (HitBox(c.transform, origin, dir, out enter, out normal) && enter <= nearest)
				{
					nearest = enter;
					found = true;
					hitInfo.point = origin + dir * enter;
					hitInfo.normal = normal;
					hitInfo.collider = c;
				}
			}
			return found;
		}

		/// <summary>Where a ray enters the unit cube of a transform (slab test in the box's own space).</summary>
		private static bool HitBox(Transform box, Vector3 origin, Vector3 dir, out float enter, out Vector3 normal)
		{
			Vector3 o = box.InverseTransformPoint(origin);
			Vector3 d = box.InverseTransformPoint(origin + dir) - o;
			float tMin = 0f, tMax = float.MaxValue;
			int axis = -1;
			enter = 0f;
			normal = Vector3.zero;
			for (int i = 0; i < 3; i++)
			{
				if (Mathf.Abs(d[i]) < 1e-9f)
				{
					if (o[i] < -0.5f || o[i] > 0.5f)
						return false;
					continue;
				}
				float t1 = (-0.5f - o[i]) / d[i], t2 = (0.5f - o[i]) / d[i];
				if (t1 > t2)
				{
					float t = t1;
					t1 = t2;
					t2 = t;
				}
				if (t1 > tMin)
				{
					tMin = t1;
					axis = i;
				}
				tMax = Mathf.Min(tMax, t2);
				if (tMin > tMax)
					return false;
			}
			enter = tMin;
			if (axis >= 0)
			{
				Vector3 n = Vector3.zero;
				n[axis] = d[axis] > 0f ? -1f : 1f;
				normal = box.TransformDirection(n).normalized;
			}
			else
				normal = -dir;
			return true;
		}
	}
}
