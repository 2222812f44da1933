// Stand-in for the Unity engine: the contact data that the physics engine hands to
// OnCollisionEnter. There is no physics simulation; the host makes a Collision and sends it to the
// object that was hit, as the physics engine would.
namespace UnityEngine
{
	public struct ContactPoint
	{
		private Vector3 m_Point;
		private Vector3 m_Normal;

		/// <summary>Host control: a contact at a world point with the surface normal there.</summary>
		public ContactPoint(Vector3 point, Vector3 normal)
		{
			m_Point = point;
			m_Normal = normal;
		}

		public Vector3 point { get { return m_Point; } }
		public Vector3 normal { get { return m_Normal; } }
	}

	public class Collision
	{
		private Collider m_Collider;
		private Vector3 m_RelativeVelocity;
		private ContactPoint[] m_Contacts;

		/// <summary>Host control: a collision with the other object's collider.</summary>
		public Collision(Collider collider, Vector3 relativeVelocity, ContactPoint[] contacts)
		{
			m_Collider = collider;
			m_RelativeVelocity = relativeVelocity;
			m_Contacts = contacts;
		}

		public Collider collider { get { return m_Collider; } }
		/// <summary>The other object's rigidbody; null when it has none.</summary>
		public Rigidbody rigidbody { get { return m_Collider.attachedRigidbody; } }
		public Vector3 relativeVelocity { get { return m_RelativeVelocity; } }
		public ContactPoint[] contacts { get { return m_Contacts; } }
	}
}
