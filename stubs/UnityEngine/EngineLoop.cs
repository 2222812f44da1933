// Stand-in for the Unity engine: the host's controls. Not part of Unity's API: the program that plays
// the engine's part (the example, a test) runs frames with Step/Run and drops all state with Reset.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineLoop
	{
		private static readonly List<GameObject> s_Objects = new List<GameObject>();
		private static readonly List<KeyValuePair<Object, float>> s_Destroys = new List<KeyValuePair<Object, float>>();
		private static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
		private static readonly Dictionary<string, MethodInfo> s_Methods = new Dictionary<string, MethodInfo>();
		private static readonly List<Action> s_ResetActions = new List<Action>();

		/// <summary>Called by Reset, for stand-ins that keep static state of their own.</summary>
		public static void OnReset(Action action)
		{
			if (!s_ResetActions.Contains(action))
				s_ResetActions.Add(action);
		}

		/// <summary>Drops every object and all static engine state.</summary>
		public static void Reset()
		{
			// the objects go as at the end of a scene: their OnDisable and OnDestroy run
			foreach (GameObject go in s_Objects.ToArray())
				if (go.transform.parent == null)
					DestroyNow(go);
			s_Objects.Clear();
			s_Destroys.Clear();
			s_Coroutines.Clear();
			Time.ResetTime();
			Input.ResetInput();
			Screen.width = 1280;
			Screen.height = 720;
			PlayerPrefs.DeleteAll();
			Shader.globalMaximumLOD = int.MaxValue;
			Application.ResetApplication();
			foreach (Action a in s_ResetActions.ToArray())
				a();
		}

		/// <summary>Runs frames for the given number of seconds, 1/60 s each.</summary>
		public static void Run(float seconds)
		{
			const float dt = 1f / 60f;
			for (float t = 0f; t < seconds - 0.0001f; t += dt)
				Step(dt);
		}

		/// <summary>Runs one frame: Start, FixedUpdate, Update, coroutines, LateUpdate, end of frame.</summary>
		public static void Step(float deltaTime)
		{
			// what the host destroyed between frames goes before the next frame starts
			ProcessDestroys();
			Time.Advance(deltaTime);
			RunStarts();
			// FixedUpdate runs exactly once per frame here, whatever deltaTime is, whereas Unity
			// runs it zero or more times a frame at its own fixed time step.
			CallAll("FixedUpdate");
			ResumeCoroutines(c => c.m_Wait is WaitForFixedUpdate);
			CallAll("Update");
			ResumeCoroutines(c => c.m_Wait == null || (c.m_Wait is WaitForSeconds && Time.time >= c.m_ResumeTime));
			CallAll("LateUpdate");
			ResumeCoroutines(c => c.m_Wait is WaitForEndOfFrame);
			ProcessDestroys();
		}

		internal static IEnumerable<GameObject> AllGameObjects() { return s_Objects.ToArray(); }

		internal static void Register(GameObject go) { s_Objects.Add(go); }

		// ---- messages ----

		internal static MethodInfo FindMethod(Type type, string name, int paramCount)
		{
			string key = type.FullName + ":" + name + ":" + paramCount;
			MethodInfo found;
			if (s_Methods.TryGetValue(key, out found))
				return found;
			for (Type t = type; t != null && t != typeof(object) && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && (paramCount < 0 || m.GetParameters().Length == paramCount))
					{
						found = m;
						break;
					}
			s_Methods[key] = found;
			return found;
		}

		/// <summary>Calls a message on a component: a method found by name, at any access level.</summary>
		internal static object Invoke(Component c, string name, object arg)
		{
			MethodInfo m = FindMethod(c.GetType(), name, -1);
			if (m == null)
				return null;
			ParameterInfo[] ps = m.GetParameters();
			if (ps.Length > 1)
				return null;
			try
			{
				return m.Invoke(c, ps.Length == 0 ? null : new object[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return null;
			}
		}

		private static void Call(Component c, string name)
		{
			if (FindMethod(c.GetType(), name, 0) == null)
				return;
			object result = Invoke(c, name, null);
			IEnumerator routine = result as IEnumerator;
			if (routine != null && c is MonoBehaviour && c.gameObject.activeInHierarchy)
				StartCoroutine((MonoBehaviour)c, routine);
		}

		internal static bool SendMessageTo(GameObject go, string name, object arg)
		{
			if (go.m_IsDestroyed || !go.activeInHierarchy)
				return false;
			bool received = false;
			foreach (Component c in go.m_Components.ToArray())
			{
				if (c.m_IsDestroyed || !(c is MonoBehaviour))
					continue;
				MethodInfo m = FindMethod(c.GetType(), name, -1);
				if (m == null || m.GetParameters().Length > 1)
					continue;
				received = true;
				object result = Invoke(c, name, arg);
				if (result is IEnumerator && c.gameObject.activeInHierarchy)
					StartCoroutine((MonoBehaviour)c, (IEnumerator)result);
			}
			return received;
		}

		private static bool Runs(Component c)
		{
			return !c.m_IsDestroyed && c.m_Awoken && c.m_GameObject.activeInHierarchy && (!(c is Behaviour) || ((Behaviour)c).m_Enabled);
		}

		private static void CallAll(string name)
		{
			foreach (GameObject go in s_Objects.ToArray())
				foreach (Component c in go.m_Components.ToArray())
					if (Runs(c) && c.m_Started)
						Call(c, name);
		}

		private static void RunStarts()
		{
			bool any = true;
			while (any)
			{
				any = false;
				foreach (GameObject go in s_Objects.ToArray())
					foreach (Component c in go.m_Components.ToArray())
						if (Runs(c) && !c.m_Started)
						{
							c.m_Started = true;
							any = true;
							Call(c, "Start");
						}
			}
		}

		// ---- lifecycle ----

		internal static void ComponentAdded(Component c)
		{
			if (c.m_GameObject.activeInHierarchy)
				Wake(c);
		}

		private static void Wake(Component c)
		{
			if (c.m_IsDestroyed)
				return;
			if (!c.m_Awoken)
			{
				c.m_Awoken = true;
				Call(c, "Awake");
			}
			// a component that is no Behaviour (e.g. a particle system) is told of its activation too
			if (!c.m_IsDestroyed && (!(c is Behaviour) || ((Behaviour)c).m_Enabled) && c.m_GameObject.activeInHierarchy)
				Call(c, "OnEnable");
		}

		internal static void ActiveChanged(GameObject go, bool nowActive)
		{
			foreach (Component c in go.m_Components.ToArray())
			{
				if (nowActive)
					Wake(c);
				else if (c.m_Awoken && !c.m_IsDestroyed)
				{
					StopCoroutines(c as MonoBehaviour);
					if (c is Behaviour && ((Behaviour)c).m_Enabled)
						Call(c, "OnDisable");
				}
			}
			foreach (Transform child in go.transform.m_Children.ToArray())
				if (child.gameObject.m_ActiveSelf)
					ActiveChanged(child.gameObject, nowActive);
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (!b.m_GameObject.activeInHierarchy || b.m_IsDestroyed)
				return;
			if (b.m_Enabled)
				Wake(b);
			else if (b.m_Awoken)
				Call(b, "OnDisable");
		}

		internal static void ScheduleDestroy(Object obj, float time)
		{
			s_Destroys.Add(new KeyValuePair<Object, float>(obj, time));
		}

		private static void ProcessDestroys()
		{
			foreach (KeyValuePair<Object, float> d in s_Destroys.ToArray())
				if (d.Value <= Time.time)
				{
					s_Destroys.Remove(d);
					DestroyNow(d.Key);
				}
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.m_IsDestroyed)
				return;
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component c = obj as Component;
				// Destroying a Transform destroys its whole game object here, whereas Unity
				// refuses and logs an error asking for the game object to be destroyed instead.
				if (c is Transform)
					go = c.gameObject;
				else if (c != null)
				{
					DestroyComponent(c);
					c.m_GameObject.m_Components.Remove(c);
					return;
				}
				else
				{
					obj.m_IsDestroyed = true;
					return;
				}
			}
			if (go.m_IsDestroyed)
				return;
			bool wasActive = go.activeInHierarchy;
			List<Transform> all = new List<Transform>(go.transform.AllInHierarchy());
			foreach (Transform t in all)
				foreach (Component c in t.gameObject.m_Components.ToArray())
				{
					if (wasActive && t.gameObject.activeInHierarchy && c is Behaviour && ((Behaviour)c).m_Enabled && c.m_Awoken)
						Call(c, "OnDisable");
				}
			foreach (Transform t in all)
			{
				foreach (Component c in t.gameObject.m_Components.ToArray())
					DestroyComponent(c);
				t.gameObject.m_IsDestroyed = true;
				s_Objects.Remove(t.gameObject);
			}
			if (go.transform.parent != null)
				go.transform.parent.m_Children.Remove(go.transform);
		}

		private static void DestroyComponent(Component c)
		{
			if (c.m_IsDestroyed)
				return;
			StopCoroutines(c as MonoBehaviour);
			if (c.m_Awoken)
				Call(c, "OnDestroy");
			c.m_IsDestroyed = true;
		}

		// ---- levels ----

		internal static void UnloadScene()
		{
			foreach (GameObject go in s_Objects.ToArray())
				if (go.transform.parent == null && !go.m_DontDestroyOnLoad)
					ScheduleDestroy(go, float.NegativeInfinity);
		}

		// ---- instantiate ----

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			List<Component> clones = new List<Component>();
			GameObject copy = CloneTree(source, null, map, clones);
			foreach (Component c in clones)
				RemapFields(c, map);
			if (position.HasValue)
				copy.transform.position = position.Value;
			if (rotation.HasValue)
				copy.transform.rotation = rotation.Value;
			copy.name = source.name + "(Clone)";
			if (copy.activeInHierarchy)
				ActiveChanged(copy, true);
			return map[original];
		}

		private static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map, List<Component> clones)
		{
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.layer = source.layer;
			copy.m_ActiveSelf = source.m_ActiveSelf;
			map[source] = copy;
			map[source.transform] = copy.transform;
			Transform t = copy.transform;
			t.localPosition = source.transform.localPosition;
			t.localRotation = source.transform.localRotation;
			t.localScale = source.transform.localScale;
			if (parent != null)
			{
				typeof(Transform).GetField("m_Parent", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(t, parent);
				parent.m_Children.Add(t);
			}
			foreach (Component c in source.m_Components)
			{
				if (c is Transform || c.m_IsDestroyed)
					continue;
				// Every field is copied here, serialized or not, and reference fields other than
				// Unity objects, arrays and List<T> stay shared with the original; Unity's
				// Instantiate copies only serialized fields and gives the copy its own instances
				// of serializable classes.
				Component clone = (Component)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, null);
				clone.m_GameObject = copy;
				clone.m_Awoken = false;
				clone.m_Started = false;
				typeof(Object).GetField("m_InstanceID", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(clone, NextID());
				copy.m_Components.Add(clone);
				clone.OnCloned();
				map[c] = clone;
				clones.Add(clone);
			}
			foreach (Transform child in source.transform.m_Children)
				CloneTree(child.gameObject, t, map, clones);
			return copy;
		}

		private static int NextID() { return new Object().GetInstanceID(); }

		private static void RemapFields(Component c, Dictionary<Object, Object> map)
		{
			for (Type type = c.GetType(); type != typeof(Component) && type != typeof(Behaviour) && type != typeof(MonoBehaviour); type = type.BaseType)
				foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(c);
					if (value is Object)
					{
						Object mapped;
						if (map.TryGetValue((Object)value, out mapped))
							f.SetValue(c, mapped);
					}
					else if (value is Array)
					{
						Array copy = (Array)((Array)value).Clone();
						for (int i = 0; i < copy.Length; i++)
						{
							Object o = copy.GetValue(i) as Object, mapped;
							if (o != null && map.TryGetValue(o, out mapped))
								copy.SetValue(mapped, i);
						}
						f.SetValue(c, copy);
					}
					else if (value is IList && f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>))
					{
						IList copy = (IList)Activator.CreateInstance(f.FieldType);
						foreach (object item in (IList)value)
						{
							Object mapped;
							copy.Add(item is Object && map.TryGetValue((Object)item, out mapped) ? mapped : item);
						}
						f.SetValue(c, copy);
					}
				}
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine(owner, routine);
			s_Coroutines.Add(co);
			Advance(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			if (owner == null)
				return;
			foreach (Coroutine co in s_Coroutines.ToArray())
				if (ReferenceEquals(co.m_Owner, owner))
					co.m_Stopped = true;
		}

		private static void Advance(Coroutine co)
		{
			if (co.m_Stopped)
			{
				Finish(co);
				return;
			}
			bool more;
			try
			{
				more = co.m_Routine.MoveNext();
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				more = false;
			}
			if (!more || co.m_Stopped)
			{
				Finish(co);
				return;
			}
			object wait = co.m_Routine.Current;
			co.m_Wait = wait is YieldInstruction ? wait : null;
			co.m_Nested = null;
			if (wait is IEnumerator)
				wait = StartCoroutine(co.m_Owner, (IEnumerator)wait);
			if (wait is Coroutine)
			{
				co.m_Nested = (Coroutine)wait;
				co.m_Wait = wait;
				if (co.m_Nested.m_Done)
					Advance(co);
			}
			else if (wait is WaitForSeconds)
				co.m_ResumeTime = Time.time + ((WaitForSeconds)wait).m_Seconds;
			else if (wait is AsyncOperation)
				co.m_Wait = null;
			co.m_WaitFrame = Time.frameCount;
		}

		private static void Finish(Coroutine co)
		{
			co.m_Done = true;
			s_Coroutines.Remove(co);
			foreach (Coroutine waiting in s_Coroutines.ToArray())
				if (waiting.m_Nested == co)
					Advance(waiting);
		}

		private static void ResumeCoroutines(Predicate<Coroutine> ready)
		{
			foreach (Coroutine co in s_Coroutines.ToArray())
			{
				if (co.m_Done || co.m_Wait is Coroutine)
					continue;
				if (co.m_Stopped)
					Finish(co);
				else if ((co.m_WaitFrame < Time.frameCount || co.m_Wait is WaitForEndOfFrame) && ready(co))
					Advance(co);
			}
		}
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour m_Owner;
		internal readonly IEnumerator m_Routine;
		internal object m_Wait;
		internal Coroutine m_Nested;
		internal float m_ResumeTime;
		internal int m_WaitFrame;
		internal bool m_Stopped;
		internal bool m_Done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			m_Owner = owner;
			m_Routine = routine;
		}
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float m_Seconds;

		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}

	public sealed class WaitForFixedUpdate : YieldInstruction { }

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	/// <summary>A level load: it is done at once.</summary>
	public class AsyncOperation : YieldInstruction
	{
	}
}
