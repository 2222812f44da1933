using System;
using UnityEngine;

/// <summary>
/// uScript event component: raises DamageEvent for each hit that the Destruction of its object
/// takes, and DestroyedEvent once, on the hit that takes its HP to 0.
/// </summary>
public class uScript_OnHitOrDestroyed : MonoBehaviour
{
	public delegate void uScriptEventHandler(object sender, DamageInfo e);
	
	public class DamageInfo : EventArgs
	{
		public DamageInfo(Destruction.DamageType inDamageType)
		{
			DamageType = inDamageType.ToString();
		}
		
		/// <summary>
		/// The name of the hit's Destruction.DamageType.
		/// </summary>
		public string DamageType { get; private set; }
	}
	
	public event uScriptEventHandler DamageEvent;
	public event uScriptEventHandler DestroyedEvent;
	
	private Destruction m_Destruction;
	private bool m_Destroyed;
	
	void OnEnable()
	{
		m_Destruction = GetComponent<Destruction>();
		if (m_Destruction != null)
			m_Destruction.OnDamageReceivedEvent += OnDamageReceived;
	}
	
	void OnDisable()
	{
		if (m_Destruction != null)
			m_Destruction.OnDamageReceivedEvent -= OnDamageReceived;
	}
	
	private bool OnDamageReceived(Destruction inSender, float inDamage, Destruction.DamageType inDamageType, float inActualSP, float inActualHP, Destruction.HitInfo inSource, bool inResend)
	{
		if (m_Destroyed)
			return true;
		m_Destroyed = inActualHP <= 0.0f;
		
		uScriptEventHandler handler = m_Destroyed ? DestroyedEvent : DamageEvent;
		if (handler != null)
			handler(this, new DamageInfo(inDamageType));
		return true;
	}
}
