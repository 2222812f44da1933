// Stand-in for the Unity engine: particle components. Nothing is drawn; each keeps whether it is
// emitting and counts the particles it has alive, emitted at its rate while it plays.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		private const float EMISSION_RATE = 10f;
		private float m_Count;
		private bool m_Playing;

		public bool isPlaying { get { return m_Playing; } }

		public int particleCount { get { return (int)m_Count; } }

		public void Play() { m_Playing = true; }

		public void Stop() { m_Playing = false; }

		public void Clear() { m_Count = 0f; }

		private void Update()
		{
			if (m_Playing)
				m_Count += EMISSION_RATE * Time.deltaTime;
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
