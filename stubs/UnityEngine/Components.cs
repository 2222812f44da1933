// Stand-in for the Unity engine: the built-in components the scripts reach through the Unity 4
// shortcuts. Nothing is drawn, no sound is played and there is no physics simulation.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SkinnedMeshRenderer : Renderer { }

	public class MeshRenderer : Renderer { }

	public class Collider : Component
	{
		public bool enabled = true;

		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Rigidbody body = t.GetComponent<Rigidbody>();
					if (body != null)
						return body;
				}
				return null;
			}
		}
	}

	public enum ForceMode { Impulse = 1, VelocityChange = 2, Acceleration = 5 }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float mass = 1f;

		public void AddForce(Vector3 force, ForceMode mode)
		{
			// Acceleration adds the whole vector to velocity at once here, whereas Unity applies
			// it over one physics step, scaled by the fixed delta time; velocity is also never
			// turned into movement, since nothing here advances the position.
			velocity += mode == ForceMode.VelocityChange || mode == ForceMode.Acceleration ? force : force / mass;
		}

		public void AddTorque(Vector3 torque, ForceMode mode)
		{
			// Impulse torque is divided by mass here, whereas Unity divides it by the body's
			// inertia tensor; Acceleration torque is added whole here instead of over one physics
			// step.
			angularVelocity += mode == ForceMode.VelocityChange || mode == ForceMode.Acceleration ? torque : torque / mass;
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		/// <summary>Set by the scene (stand-in): an orthographic camera shows orthographicSize world units above and below its centre.</summary>
		public bool orthographic;
		public float orthographicSize = 5f;

		/// <summary>The world point at screen pixel (x, y), position.z world units in front of the camera.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float halfHeight = orthographic ? orthographicSize : position.z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			float x = (position.x / Screen.width * 2f - 1f) * halfHeight * Screen.width / Screen.height;
			float y = (position.y / Screen.height * 2f - 1f) * halfHeight;
			return transform.position + transform.rotation * new Vector3(x, y, position.z);
		}
	}

	public class AudioClip : Object
	{
		/// <summary>Stand-in: the clip's length in seconds, set by whoever makes the clip.</summary>
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool loop;
		private float m_StartTime = float.NegativeInfinity;

		public void Play() { m_StartTime = Time.time; }

		public bool isPlaying
		{
			get { return clip != null && m_StartTime > float.NegativeInfinity && (loop || Time.time - m_StartTime < clip.length / Mathf.Max(Mathf.Abs(pitch), 0.01f)); }
		}

		/// <summary>Plays inClip from a new object at inPosition, which is destroyed when the clip is over.</summary>
		public static void PlayClipAtPoint(AudioClip inClip, Vector3 inPosition)
		{
			GameObject go = new GameObject("One shot audio");
			go.transform.position = inPosition;
			AudioSource source = go.AddComponent<AudioSource>();
			source.clip = inClip;
			source.Play();
			Destroy(go, inClip.length);
		}
	}

	public enum WrapMode { Loop = 2, PingPong = 4, Default = 0, ClampForever = 8 }

	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

	public class AnimationClip : Object
	{
		/// <summary>Stand-in: the clip's length in seconds, set by whoever makes the clip.</summary>
		public float length;
		public WrapMode wrapMode;
	}

	public class AnimationState
	{
		public AnimationClip clip;
		public string name;
		public float time;
		public float speed = 1f;
		public int layer;
		public bool enabled;
		public WrapMode wrapMode;

		public float length { get { return clip != null ? clip.length : 0f; } }

		internal AnimationState Copy() { return (AnimationState)MemberwiseClone(); }
	}

	/// <summary>Legacy animation: named states that advance with time; a state that is not looped ends after its length.</summary>
	public class Animation : Behaviour
	{
		private List<AnimationState> m_States = new List<AnimationState>();
		public AnimationClip clip;
		public bool playAutomatically = true;
		public WrapMode wrapMode;

		internal override void OnCloned()
		{
			m_States = m_States.ConvertAll(s => s.Copy());
		}

		public AnimationState this[string name]
		{
			get { return m_States.Find(s => s.name == name); }
		}

		public void AddClip(AnimationClip newClip, string newName)
		{
			RemoveClip(newName);
			m_States.Add(new AnimationState { clip = newClip, name = newName, wrapMode = newClip.wrapMode != WrapMode.Default ? newClip.wrapMode : wrapMode });
			if (clip == null)
				clip = newClip;
		}

		public void RemoveClip(string clipName) { m_States.RemoveAll(s => s.name == clipName); }

		private AnimationState StateFor(string name)
		{
			AnimationState state = this[name];
			if (state == null)
				Debug.LogWarning("The animation state " + name + " could not be played because it couldn't be found!");
			return state;
		}

		public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }

		public bool Play(string animation, PlayMode mode)
		{
			AnimationState state = StateFor(animation);
			if (state == null)
				return false;
			foreach (AnimationState s in m_States)
				if (s != state && (mode == PlayMode.StopAll || s.layer == state.layer))
					s.enabled = false;
			if (!state.enabled)
				state.time = state.speed < 0f ? state.length : 0f;
			state.enabled = true;
			return true;
		}

		/// <summary>
		/// The state starts at once here with no fade, whereas Unity fades it in over a default 0.3
		/// seconds.
		/// </summary>
		public void CrossFade(string animation) { Play(animation); }

		/// <summary>
		/// This stub keeps no weights, so the state is switched on when targetWeight is above 0 and
		/// off otherwise, at once; Unity fades its weight toward targetWeight over fadeLength.
		/// </summary>
		public void Blend(string animation, float targetWeight, float fadeLength)
		{
			AnimationState state = StateFor(animation);
			if (state == null)
				return;
			if (!state.enabled)
				state.time = 0f;
			state.enabled = targetWeight > 0f;
		}

		public void Stop()
		{
			foreach (AnimationState s in m_States)
				s.enabled = false;
		}

		public void Stop(string name)
		{
			AnimationState state = this[name];
			if (state != null)
				state.enabled = false;
		}

		public bool IsPlaying(string name)
		{
			AnimationState state = this[name];
			return state != null && state.enabled;
		}

		public bool isPlaying { get { return m_States.Exists(s => s.enabled); } }

		private void Start()
		{
			if (playAutomatically && clip != null && this[clip.name] != null)
				Play(clip.name);
		}

		private void Update()
		{
			foreach (AnimationState s in m_States)
			{
				if (!s.enabled)
					continue;
				s.time += Time.deltaTime * s.speed;
				bool loops = s.wrapMode == WrapMode.Loop || s.wrapMode == WrapMode.PingPong || s.wrapMode == WrapMode.ClampForever;
				if (!loops && (s.time >= s.length || s.time < 0f))
				{
					s.time = 0f;
					s.enabled = false;
				}
			}
		}
	}
}
