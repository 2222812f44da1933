using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps the spawners that are sending enemies into the fight. A battle starts when the first one
/// registers, is updated as others come and go, and ends when the last one has left.
/// </summary>
public static class BattleManager
{
    public enum BattleState
    {
        Start,
        Update,
        End,
    }

    public delegate void OnBattleStateChangedDelegate(BattleState inState, MonoBehaviour inSpawner);

    /// <summary>
    /// Raised with the spawner that came or left.
    /// </summary>
    public static event OnBattleStateChangedDelegate OnBattleStateChanged;

    private static List<MonoBehaviour> m_Spawners = new List<MonoBehaviour>();

    public static bool IsRegistered(MonoBehaviour inSpawner)
    {
        return m_Spawners.Contains(inSpawner);
    }

    public static void RegisterSpawner(MonoBehaviour inSpawner)
    {
        if (m_Spawners.Contains(inSpawner))
            return;

        m_Spawners.Add(inSpawner);
        if (OnBattleStateChanged != null)
            OnBattleStateChanged(m_Spawners.Count == 1 ? BattleState.Start : BattleState.Update, inSpawner);
    }

    public static void UnregisterSpawner(MonoBehaviour inSpawner)
    {
        if (!m_Spawners.Remove(inSpawner))
            return;

        if (OnBattleStateChanged != null)
            OnBattleStateChanged(m_Spawners.Count == 0 ? BattleState.End : BattleState.Update, inSpawner);
    }
}
