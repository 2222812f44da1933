using UnityEngine;

/// <summary>
/// A part that takes damage: its HP fall by the damage done, down to 0, and each change is told
/// through OnHPSPChangedEvent.
/// </summary>
public class Destruction : MonoBehaviour
{
	public enum DamageType
	{
		Killer,
		Melee,
		Bullet,
		Paralyzer,
	}

	/// <summary>
	/// Who did the damage, to which object, where and in which direction.
	/// </summary>
	public class HitInfo
	{
		public GameObject m_Source;
		public GameObject m_Target;
		public Vector3 m_Position;
		public Vector3 m_Direction;
		public Vector3 m_Normal;

		public HitInfo(GameObject inSource, GameObject inTarget, Vector3 inPosition, Vector3 inDirection, Vector3 inNormal)
		{
			m_Source = inSource;
			m_Target = inTarget;
			m_Position = inPosition;
			m_Direction = inDirection;
			m_Normal = inNormal;
		}

		public HitInfo(GameObject inSource, Vector3 inDirection, RaycastHit inHit)
			: this(inSource, inHit.collider.gameObject, inHit.point, inDirection, inHit.normal)
		{
		}
	}

	public delegate void OnHPSPChangedDelegate(Destruction inSender, float inActualSP, float inActualHP);

	public event OnHPSPChangedDelegate OnHPSPChangedEvent;

	public delegate bool OnDamageReceivedDelegate(Destruction inSender, float inDamage, DamageType inDamageType, float inActualSP, float inActualHP, HitInfo inSource, bool inResend);

	/// <summary>
	/// Told of every damage: that done to this part (inResend false), and that which a part under it
	/// hands on (inResend true).
	/// </summary>
	public event OnDamageReceivedDelegate OnDamageReceivedEvent;

	public float m_MaxHP = 100f;
	public float m_ActualHP = 100f;

	public float MaxHP { get { return m_MaxHP; } }

	public float ActualHP { get { return m_ActualHP; } }

	public float ActualSP { get; set; }

	public void DoDamage(float inDamage, DamageType inDamageType, HitInfo inHitInfo)
	{
		DoDamage(inDamage, inDamageType, inHitInfo, false);
	}

	/// <summary>
	/// A part's damage is the whole's too: it is handed on to the Destruction above this one.
	/// </summary>
	private void DoDamage(float inDamage, DamageType inDamageType, HitInfo inHitInfo, bool inResend)
	{
		m_ActualHP = Mathf.Max(m_ActualHP - inDamage, 0f);
		if (OnHPSPChangedEvent != null)
			OnHPSPChangedEvent(this, ActualSP, m_ActualHP);
		if (OnDamageReceivedEvent != null)
			OnDamageReceivedEvent(this, inDamage, inDamageType, ActualSP, m_ActualHP, inHitInfo, inResend);

		Destruction whole = transform.parent != null ? transform.parent.GetComponentInParent<Destruction>() : null;
		if (whole != null)
			whole.DoDamage(inDamage, inDamageType, inHitInfo, true);
	}
}
