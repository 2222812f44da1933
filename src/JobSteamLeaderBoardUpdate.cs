/*
 * Queued job that posts a score to a named Steam leaderboard in two asynchronous steps:
 * FindLeaderboard, then UploadLeaderboardScore once the find result arrives, each reported through
 * an IStats event. The handlers are attached in OnJobStarted and detached in OnJobFinished; a
 * failed find, an upload exception or the upload result calls FinishJob, so the job ends at the
 * first failure or when the upload reports back.
 */
using UnityEngine;
using System;
using ManagedSteam.SteamTypes;
using ManagedSteam;
using ManagedSteam.CallbackStructures;
using Steamworks;

/// <summary>
/// Job that updates leaderboard with given score
/// </summary>
public class JobSteamLeaderBoardUpdate : JobBase
{
    private string m_LeaderBoardID;
    private long m_Score;

    public JobSteamLeaderBoardUpdate(string inLeaderBoardID, long inScore, OnJobFinishedDelegate inOnJobFinished) 
        : base(inOnJobFinished)
    {
        m_LeaderBoardID = inLeaderBoardID;
        m_Score = inScore;
    }

    protected override void OnJobStarted()
    {
        IStats stats = SteamInterface.Stats;
        // These are shared Stats events, so the handlers must be removed in OnJobFinished; while
        // attached they receive every find and upload result raised on them.
        stats.LeaderboardFindResult += OnLeaderboardFindResult;
        stats.LeaderboardScoreUploaded += OnLeaderboardScoreUploaded;

        stats.FindLeaderboard(m_LeaderBoardID);
    }

    protected override void OnJobFinished(bool inSuccess)
    {
        IStats stats = SteamInterface.Stats;
        stats.LeaderboardFindResult -= OnLeaderboardFindResult;
        stats.LeaderboardScoreUploaded -= OnLeaderboardScoreUploaded;
        
        UnityEngine.Debug.Log("Leaderboard updated: " + m_LeaderBoardID + " - " + inSuccess);
    }
    
    public override string GetDescription()
    {
        return m_LeaderBoardID + "(" + GetType() + ")";
    }
    
    private void OnLeaderboardFindResult(LeaderboardFindResult value, bool ioFailure)
    {
        // A zero LeaderboardFound value means no leaderboard has this name, so the job ends as
        // failed without uploading.
        if (value.LeaderboardFound == 0)
        {
            UnityEngine.Debug.LogError("Leaderboard not found: " + m_LeaderBoardID);
            FinishJob(false);
            return;
        }

        //Success, lets upload our score
        IStats stats = SteamInterface.Stats;
        LeaderboardHandle handle = value.Leaderboard;
        try
        {
            // KeepBest lets Steam keep the better of the stored and new score; the long score is
            // narrowed to int, and the handle value is sent as the single detail entry.
            stats.UploadLeaderboardScore(handle, LeaderboardUploadScoreMethod.KeepBest, (int)m_Score, new int[] { (int)handle.AsUInt64 });
        }
        catch (System.Exception ex)
        {
            // An exception while starting the upload ends the job as failed, since no upload
            // result will follow.
            UnityEngine.Debug.Log(ex.Message);
            FinishJob(false);
        }       
    }

    private void OnLeaderboardScoreUploaded(LeaderboardScoreUploaded value, bool ioFailure)
    {
        // Steam reports success as a non-zero value.
        bool success = value.Success != 0;
        if (!success)
        {
            UnityEngine.Debug.LogError("Failed to update Leaderboard: " + m_LeaderBoardID + "|" + m_Score);
        }
        
        FinishJob(success);
    }
}
