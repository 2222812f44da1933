// Stand-in for the Unity engine: particle components. Nothing is drawn; each keeps whether it is
// emitting and counts the particles it has alive, emitted at its rate while it plays. A particle
// system plays from its activation or Play; one that does not loop has finished after its duration
// (its particles gone, IsAlive false).
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		private const float EMISSION_RATE = 10f;
		private float m_Count;
		private bool m_Playing;
		private float m_Time;

		/// <summary>The prefab's settings, as the inspector sets them (Unity's defaults).</summary>
		public float duration = 5f;
		public bool loop = true;

		public bool isPlaying { get { return m_Playing; } }

		public int particleCount { get { return (int)m_Count; } }

		public bool IsAlive() { return m_Playing; }

		public void Play()
		{
			if (!m_Playing)
				m_Time = 0f;
			m_Playing = true;
		}

		public void Stop() { m_Playing = false; }

		public void Clear() { m_Count = 0f; }

		private void OnEnable() { Play(); }

		private void Update()
		{
			if (!m_Playing)
				return;
			m_Count += EMISSION_RATE * Time.deltaTime;
			m_Time += Time.deltaTime;
			if (!loop && m_Time >= duration)
			{
				m_Playing = false;
				m_Count = 0f;
			}
		}
	}

	/// <summary>Legacy particle emitter.</summary>
	public class ParticleEmitter : Component
	{
		public bool emit = true;
		private const float EMISSION_RATE = 10f;
		private float m_Count;

		public int particleCount { get { return (int)m_Count; } }

		public void ClearParticles() { m_Count = 0f; }

		private void Update()
		{
			if (emit)
				m_Count += EMISSION_RATE * Time.deltaTime;
		}
	}
}
