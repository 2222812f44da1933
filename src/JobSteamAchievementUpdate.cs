/*
 * Queued job that unlocks one Steam achievement by its ID through SteamInterface.Stats.
 * SetAchievement answers synchronously, so the job finishes inside OnJobStarted, logging an error
 * and reporting failure when the call returns false.
 */
using UnityEngine;
using ManagedSteam.SteamTypes;
using ManagedSteam;
using ManagedSteam.CallbackStructures;
using Steamworks;

/// <summary>
/// Job that unlocks given achievement
/// </summary>
public class JobSteamAchievementUpdate : JobBase
{
    private string m_AchievementID;

    public JobSteamAchievementUpdate(string inAchievementID, OnJobFinishedDelegate inOnJobFinished)
        : base(inOnJobFinished)
    {
        m_AchievementID = inAchievementID.ToString();
    }

    protected override void OnJobStarted()
    {
        IStats stats = SteamInterface.Stats;
        bool success = stats.SetAchievement(m_AchievementID);
        if (!success)
        {
            UnityEngine.Debug.LogError("Achievement not found: " + m_AchievementID);
        }
        
        // Finishing here, inside RunInternal, lets the manager start the next queued job before
        // this method returns.
        FinishJob(success);
    }
    
    protected override void OnJobFinished(bool inSuccess)
    {
        UnityEngine.Debug.Log("Achievement updated: " + m_AchievementID + " - " + inSuccess);
    }
    
    public override string GetDescription()
    {
        return m_AchievementID + "(" + GetType() + ")";
    }
}
