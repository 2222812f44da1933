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
	/// Who did the damage.
	/// </summary>
	public class HitInfo
	{
	}

	public delegate void OnHPSPChangedDelegate(Destruction inSender, float inActualSP, float inActualHP);

	public event OnHPSPChangedDelegate OnHPSPChangedEvent;

	public float m_MaxHP = 100f;
	public float m_ActualHP = 100f;

	public float MaxHP { get { return m_MaxHP; } }

	public float ActualHP { get { return m_ActualHP; } }

	public float ActualSP { get; set; }

	public void DoDamage(float inDamage, DamageType inDamageType, HitInfo inHitInfo)
	{
		m_ActualHP = Mathf.Max(m_ActualHP - inDamage, 0f);
		if (OnHPSPChangedEvent != null)
			OnHPSPChangedEvent(this, ActualSP, m_ActualHP);
	}
}
