using UnityEngine;

/// <summary>
/// The script of a scripted zombie: it walks its Human to the target it is given and calls back
/// when it has arrived.
/// </summary>
public class BehaviorScript : MonoBehaviour
{
	public delegate void OnTargetReachedDelegate();

	/// <summary>
	/// How near the target counts as arrived.
	/// </summary>
	public float m_ArriveDistance = 0.5f;

	private Human m_Human;
	private Transform m_Target;
	private OnTargetReachedDelegate m_OnTargetReached;

	void Awake()
	{
		m_Human = GetComponent<Human>();
	}

	/// <summary>
	/// Sends the zombie to inTarget; inOnTargetReached is called once it is there.
	/// </summary>
	public void SetNewTargetTransform(Transform inTarget, OnTargetReachedDelegate inOnTargetReached)
	{
		m_Target = inTarget;
		m_OnTargetReached = inOnTargetReached;
	}

	void Update()
	{
		if (m_Target == null)
			return;

		Vector3 to = m_Target.position - transform.position;
		to.y = 0.0f;
		if (to.magnitude > m_ArriveDistance)
		{
			m_Human.WalkTo(m_Target.position);
			return;
		}

		OnTargetReachedDelegate on_reached = m_OnTargetReached;
		m_Target = null;
		m_OnTargetReached = null;
		if (on_reached != null)
			on_reached();
	}
}
