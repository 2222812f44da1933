using UnityEngine;

/// <summary>
/// The Unity side of uScript_BehaviorCustom, whose events take the names of Unity's messages: a
/// collider entering or leaving the object's trigger, and the behaviour events that
/// uScriptAct_SendBehaviorEventToTarget sends.
/// </summary>
public abstract class uScript_BehaviorCustomReceiver : MonoBehaviour
{
	public enum BehaviorEvent
	{
		On,
		Off,
		Toggle,
		OneShot,
		TriggerEnter,
		TriggerLeave,
		Enable,
		Disable,
	}
	
	/// <summary>
	/// A behaviour event as it is sent: which event, and the object that sent it.
	/// </summary>
	public class BehaviorMessage
	{
		public BehaviorEvent m_Event;
		public GameObject m_Sender;
	}
	
	protected abstract void Raise(BehaviorEvent inEvent, GameObject inGameObject);
	
	private void OnTriggerEnter(Collider inOther)
	{
		Raise(BehaviorEvent.TriggerEnter, inOther.gameObject);
	}
	
	private void OnTriggerExit(Collider inOther)
	{
		Raise(BehaviorEvent.TriggerLeave, inOther.gameObject);
	}
	
	private void OnBehaviorMessage(BehaviorMessage inMessage)
	{
		Raise(inMessage.m_Event, inMessage.m_Sender);
	}
}
