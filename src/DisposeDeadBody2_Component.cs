using System.Collections;
using UnityEngine;

/// <summary>
/// Clears a dead body away: m_DisposeDelay seconds after its Human dies, the body is destroyed,
/// leaving m_Particle where it lay unless m_EmitParticles was turned off (a body blown to pieces).
/// </summary>
public class DisposeDeadBody2_Component : MonoBehaviour
{
	public float m_DisposeDelay = 10.0f;
	public GameObject m_Particle;
	public bool m_EmitParticles = true;

	void Awake()
	{
		GetComponent<Human>().OnDeath += HandleDeath;
	}

	private void HandleDeath()
	{
		StartCoroutine(Dispose());
	}

	private IEnumerator Dispose()
	{
		yield return new WaitForSeconds(m_DisposeDelay);

		if (m_EmitParticles && m_Particle != null)
			Instantiate(m_Particle, transform.position, transform.rotation);
		Destroy(gameObject);
	}
}
