using UnityEngine;

/// <summary>
/// The zombie's mind. Told of the player (by a sound the player makes, or by a spawner), it goes for
/// him: walks toward him, leaps at him from a few steps, and attacks him within reach. It stops
/// when its Human dies.
/// </summary>
public class ZombieBrain : MonoBehaviour
{
	public float m_AttackDistance = 1.5f;
	public float m_JumpDistance = 4.0f;

	private Human m_Human;
	private AIController m_AIController;
	private Transform m_Target;
	private bool m_IsDeadBody;

	void Awake()
	{
		m_Human = GetComponent<Human>();
		m_AIController = GetComponent<AIController>();
		m_Human.OnDeath += HandleDeath;
	}

	void OnEnable()
	{
		HearManager.OnSoundHeard += OnSoundHeard;
	}

	void OnDisable()
	{
		HearManager.OnSoundHeard -= OnSoundHeard;
	}

	private void OnSoundHeard(vp_FPSPlayer inSource)
	{
		if (IsDeadBody)
			return;
		Notify(inSource, IBrainEventType.Attack);
	}

	public void Notify(vp_FPSPlayer inSource, IBrainEventType inEventType)
	{
		if (inEventType == IBrainEventType.Attack && inSource != null)
			m_Target = inSource.transform;
	}

	private void HandleDeath()
	{
		m_Target = null;
		enabled = false;
	}

	void Update()
	{
		if (m_Target == null || !m_AIController.CanSearch)
			return;

		Vector3 to = m_Target.position - transform.position;
		to.y = 0.0f;
		float distance = to.magnitude;

		if (distance <= m_AttackDistance)
			m_Human.Attack(m_Target);
		else if (distance > m_JumpDistance || !m_Human.Jump(m_Target))
			m_Human.WalkTo(m_Target.position);
	}

	/// <summary>
	/// Spawned lying as a dead body: until its Human is up again it hears no sound, it only follows
	/// a spawner's or a wake-up's orders.
	/// </summary>
	public bool IsDeadBody
	{
		get { return m_IsDeadBody && m_Human.IsLying; }
		set { m_IsDeadBody = value; }
	}

	public bool HasTarget
	{
		get { return m_Target != null; }
	}
}
