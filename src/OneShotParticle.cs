using UnityEngine;

/// <summary>
/// A particle effect played once, where it is asked: Emit puts a copy of m_Particle under the given
/// parent and removes it after m_LifeTime seconds.
/// </summary>
public class OneShotParticle : MonoBehaviour
{
	public GameObject m_Particle;
	public float m_LifeTime = 3.0f;

	public void Emit(Transform inParent)
	{
		if (m_Particle == null)
			return;

		GameObject particle = Instantiate(m_Particle, inParent.position, inParent.rotation) as GameObject;
		particle.transform.parent = inParent;
		particle.SetActive(true);
		Destroy(particle, m_LifeTime);
	}
}
