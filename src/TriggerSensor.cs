using UnityEngine;

/// <summary>
/// Sets off its targets (spawners, effects) when it is triggered.
/// </summary>
public class TriggerSensor : OneShotMonoBehaviour
{
	public OneShotMonoBehaviour[] m_Targets;
	
	public override void DoOneShot()
	{
		foreach (OneShotMonoBehaviour target in m_Targets)
		{
			if (target != null)
				target.DoOneShot();
		}
	}
}
