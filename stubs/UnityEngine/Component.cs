// Stand-in for the Unity engine: Component, Behaviour and MonoBehaviour (messages and coroutines).
using System.Collections;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject m_GameObject;
		internal bool m_Awoken;
		internal bool m_Started;

		public GameObject gameObject { get { return m_GameObject; } }

		/// <summary>Called on a copy made by Instantiate, to copy state that must not be shared.</summary>
		internal virtual void OnCloned() { }

		public Transform transform { get { return m_GameObject.transform; } }

		public override string name
		{
			get { return m_GameObject != null ? m_GameObject.name : base.name; }
			set { if (m_GameObject != null) m_GameObject.name = value; else base.name = value; }
		}

		public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return m_GameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return m_GameObject.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }

		/// <summary>The first T on this object or, going up, on one of its parents.</summary>
		public T GetComponentInParent<T>()
		{
			// This stub walks up through every parent and returns a component even from an
			// inactive object, whereas Unity's GetComponentInParent without includeInactive skips
			// inactive game objects.
			for (Transform t = transform; t != null; t = t.parent)
			{
				T found = t.GetComponent<T>();
				if (found != null)
					return found;
			}
			return default(T);
		}

		public void SendMessage(string methodName, object value) { m_GameObject.SendMessage(methodName, value); }

		public Rigidbody rigidbody { get { return m_GameObject.rigidbody; } }
		public Collider collider { get { return m_GameObject.collider; } }
		public Renderer renderer { get { return m_GameObject.renderer; } }
		public Animation animation { get { return m_GameObject.animation; } }
		public AudioSource audio { get { return m_GameObject.audio; } }
	}

	public class Behaviour : Component
	{
		internal bool m_Enabled = true;

		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value)
					return;
				m_Enabled = value;
				EngineLoop.EnabledChanged(this);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			return EngineLoop.StartCoroutine(this, routine);
		}

		public void StopAllCoroutines() { EngineLoop.StopCoroutines(this); }
	}
}
