using System;
using UnityEngine;

/// <summary>
/// uScript event component: raises an event for each behaviour event the object receives and for
/// each collider that enters or leaves its trigger. TimesToTrigger limits how many events it
/// raises; 0 is no limit.
/// </summary>
public class uScript_BehaviorCustom : uScript_BehaviorCustomReceiver
{
	public delegate void uScriptEventHandler(object sender, BehaviorEventArgs args);
	
	public class BehaviorEventArgs : EventArgs
	{
		public BehaviorEventArgs(GameObject inGameObject)
		{
			GameObject = inGameObject;
		}
		
		/// <summary>
		/// The object that entered or left the trigger, or that sent the behaviour event.
		/// </summary>
		public GameObject GameObject { get; private set; }
	}
	
	public int TimesToTrigger;
	
	private int m_TimesTriggered;
	
	public event uScriptEventHandler OnMessageOn;
	public event uScriptEventHandler OnMessageOff;
	public event uScriptEventHandler OnMessageToggle;
	public event uScriptEventHandler OnMessageOneShot;
	public event uScriptEventHandler OnTriggerEnter;
	public event uScriptEventHandler OnTriggerLeave;
	public event uScriptEventHandler OnEnable;
	public event uScriptEventHandler OnDisable;
	
	protected override void Raise(BehaviorEvent inEvent, GameObject inGameObject)
	{
		if (TimesToTrigger > 0 && m_TimesTriggered >= TimesToTrigger)
			return;
		m_TimesTriggered++;
		
		uScriptEventHandler handler = null;
		switch (inEvent)
		{
		case BehaviorEvent.On: handler = OnMessageOn; break;
		case BehaviorEvent.Off: handler = OnMessageOff; break;
		case BehaviorEvent.Toggle: handler = OnMessageToggle; break;
		case BehaviorEvent.OneShot: handler = OnMessageOneShot; break;
		case BehaviorEvent.TriggerEnter: handler = OnTriggerEnter; break;
		case BehaviorEvent.TriggerLeave: handler = OnTriggerLeave; break;
		case BehaviorEvent.Enable: handler = OnEnable; break;
		case BehaviorEvent.Disable: handler = OnDisable; break;
		}
		if (handler != null)
			handler(this, new BehaviorEventArgs(inGameObject));
	}
}
