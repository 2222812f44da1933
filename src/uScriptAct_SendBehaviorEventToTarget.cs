/*
 * A graph node that turns each of its eight inputs into one behaviour event and delivers it by
 * Unity messaging to every object in a list. The node's parent object goes with each message as
 * its sender. Each input calls Send with its event, and Send builds a single message and hands the
 * same object to every target in turn.
 */
using UnityEngine;

[NodePath("!Project-Z/Actions/Behavior")]
[FriendlyName("Send Behavior Event To Target", "Sends a behavior event to the targets' uScript_BehaviorCustom components.")]
public class uScriptAct_SendBehaviorEventToTarget : uScriptLogic
{
	/// <summary>
	/// Set by SetParent; until that call it is null, and messages then carry no sender.
	/// </summary>
	private GameObject m_Parent;
	
	[FriendlyName("Out")]
	public bool Out { get { return true; } }
	
	public override void SetParent(GameObject parent)
	{
		m_Parent = parent;
	}
	
	public void SendMessageOnEvent(GameObject[] inTarget, bool inToChildren) { Send(inTarget, inToChildren, uScript_BehaviorCustom.BehaviorEvent.On); }
	
	public void SendMessageOffEvent(GameObject[] inTarget, bool inToChildren) { Send(inTarget, inToChildren, uScript_BehaviorCustom.BehaviorEvent.Off); }
	
	public void SendMessageToggleEvent(GameObject[] inTarget, bool inToChildren) { Send(inTarget, inToChildren, uScript_BehaviorCustom.BehaviorEvent.Toggle); }
	
	public void SendMessageOneShotEvent(GameObject[] inTarget, bool inToChildren) { Send(inTarget, inToChildren, uScript_BehaviorCustom.BehaviorEvent.OneShot); }
	
	public void SendMessageTriggerEnterEvent(GameObject[] inTarget, bool inToChildren) { Send(inTarget, inToChildren, uScript_BehaviorCustom.BehaviorEvent.TriggerEnter); }
	
	public void SendMessageTriggerLeaveEvent(GameObject[] inTarget, bool inToChildren) { Send(inTarget, inToChildren, uScript_BehaviorCustom.BehaviorEvent.TriggerLeave); }
	
	public void SendMessageEnableEvent(GameObject[] inTarget, bool inToChildren) { Send(inTarget, inToChildren, uScript_BehaviorCustom.BehaviorEvent.Enable); }
	
	public void SendMessageDisableEvent(GameObject[] inTarget, bool inToChildren) { Send(inTarget, inToChildren, uScript_BehaviorCustom.BehaviorEvent.Disable); }
	
	private void Send(GameObject[] inTarget, bool inToChildren, uScript_BehaviorCustom.BehaviorEvent inEvent)
	{
		uScript_BehaviorCustom.BehaviorMessage message = new uScript_BehaviorCustom.BehaviorMessage();
		message.m_Event = inEvent;
		message.m_Sender = m_Parent;
		foreach (GameObject target in inTarget)
		{
			// Unset entries and destroyed objects compare equal to null and are skipped.
			if (target == null)
				continue;
			// BroadcastMessage reaches the target and all its children, while SendMessage reaches
			// only the target. With DontRequireReceiver, an object without an OnBehaviorMessage
			// method is passed over without error.
			if (inToChildren)
				target.BroadcastMessage("OnBehaviorMessage", message, SendMessageOptions.DontRequireReceiver);
			else
				target.SendMessage("OnBehaviorMessage", message, SendMessageOptions.DontRequireReceiver);
		}
	}
}
