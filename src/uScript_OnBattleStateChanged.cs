using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// uScript event component of a battle: the battle is fought by the spawners below its object.
/// It raises BattleStart when the first of them joins BattleManager, BattleUpdate as others come
/// and go, and BattleEnd when the last has left; Combatants is how many are in it. BattleEnd comes
/// from LateUpdate a frame later, so that a ZombieEmitter's last spawn, which leaves in the middle
/// of its work, and the coroutine it starts finish first.
/// </summary>
public class uScript_OnBattleStateChanged : MonoBehaviour
{
	public delegate void uScriptEventHandler(object sender, BattleEventArgs args);
	
	public class BattleEventArgs : EventArgs
	{
		public BattleEventArgs(int inCombatants)
		{
			Combatants = inCombatants;
		}
		
		public int Combatants { get; private set; }
	}
	
	public event uScriptEventHandler BattleStart;
	public event uScriptEventHandler BattleUpdate;
	public event uScriptEventHandler BattleEnd;
	
	private readonly List<MonoBehaviour> m_Spawners = new List<MonoBehaviour>();
	private int m_EndFrame = -1;
	
	private void OnEnable()
	{
		BattleManager.OnBattleStateChanged += OnBattleStateChanged;
	}
	
	private void OnDisable()
	{
		BattleManager.OnBattleStateChanged -= OnBattleStateChanged;
	}
	
	private void OnBattleStateChanged(BattleManager.BattleState inState, MonoBehaviour inSpawner)
	{
		if (!inSpawner.transform.IsChildOf(transform))
			return;
		
		uScriptEventHandler handler;
		if (BattleManager.IsRegistered(inSpawner))
		{
			m_Spawners.Add(inSpawner);
			// one that joins before a pending end is raised keeps the battle going
			handler = m_Spawners.Count == 1 && m_EndFrame < 0 ? BattleStart : BattleUpdate;
			m_EndFrame = -1;
		}
		else
		{
			m_Spawners.Remove(inSpawner);
			if (m_Spawners.Count == 0)
			{
				m_EndFrame = Time.frameCount;
				return;
			}
			handler = BattleUpdate;
		}
		if (handler != null)
			handler(this, new BattleEventArgs(m_Spawners.Count));
	}
	
	private void LateUpdate()
	{
		if (m_EndFrame < 0 || m_EndFrame >= Time.frameCount)
			return;
		m_EndFrame = -1;
		if (BattleEnd != null)
			BattleEnd(this, new BattleEventArgs(m_Spawners.Count));
	}
}
