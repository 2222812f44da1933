using UnityEngine;

/// <summary>
/// Shrinks its object to nothing over m_Duration seconds, then switches the object off.
/// </summary>
public class ScaleToZero : MonoBehaviour
{
	public float m_Duration = 0.3f;

	private Vector3 m_StartScale;
	private float m_Elapsed;

	void Awake()
	{
		m_StartScale = transform.localScale;
	}

	void Update()
	{
		m_Elapsed += Time.deltaTime;
		transform.localScale = Vector3.Lerp(m_StartScale, Vector3.zero, m_Elapsed / m_Duration);
		if (m_Elapsed >= m_Duration)
			gameObject.SetActive(false);
	}
}
