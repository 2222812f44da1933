/*
 * Runs Steam jobs through the static job queue against SteamInterface: an achievement unlock and
 * leaderboard score uploads, each reporting its outcome to a finished delegate. The constructor
 * registers one achievement and two leaderboards and points Console output at a StringWriter so
 * error lines can be asserted; Dispose restores the console. The leaderboard jobs report only when
 * RunCallbacks is called, while the unknown-achievement job fails as soon as it is added.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ManagedSteam;
using UnityEngine;
using Xunit;

public class SteamJobTests : IDisposable
{
	private readonly StringWriter m_Log = new StringWriter();
	private readonly TextWriter m_Console = Console.Out;
	private readonly List<string> m_Finished = new List<string>();

	public SteamJobTests()
	{
		EngineLoop.Reset();
		SteamInterface.AddAchievement("ACH_FIRST_BLOOD");
		SteamInterface.AddLeaderboard("Survival");
		SteamInterface.AddLeaderboard("Arena");
		Console.SetOut(m_Log);
	}

	public void Dispose()
	{
		Console.SetOut(m_Console);
	}

	private void OnFinished(JobBase inJob, bool inSuccess)
	{
		// Records "description success" in call order; a description reads as name(JobType).
		m_Finished.Add(inJob.GetDescription() + " " + inSuccess);
	}

	[Fact]
	public void QueueRunsJobsOneAtATimeInOrderAndSurvivesAThrowingDelegate()
	{
		// This delegate records and then throws. The queue is expected to log "Error: delegate
		// failed" and go on with the jobs behind it.
		JobManagerBase.AddJob(new JobSteamLeaderBoardUpdate("Survival", 100, (inJob, inSuccess) =>
		{
			OnFinished(inJob, inSuccess);
			throw new InvalidOperationException("delegate failed");
		}));
		JobManagerBase.AddJob(new JobSteamAchievementUpdate("ACH_FIRST_BLOOD", OnFinished));
		JobManagerBase.AddJob(new JobSteamLeaderBoardUpdate("Arena", 50, OnFinished));
		// Adding jobs alone has finished none of them and unlocked nothing.
		Assert.Empty(m_Finished);
		Assert.False(SteamInterface.IsAchieved("ACH_FIRST_BLOOD"));

		// a job leaves the queue before its delegate runs, so the next one has already finished
		SteamInterface.RunCallbacks();
		Assert.Equal(new[]
		{
			"ACH_FIRST_BLOOD(JobSteamAchievementUpdate) True",
			"Survival(JobSteamLeaderBoardUpdate) True",
			"Arena(JobSteamLeaderBoardUpdate) True"
		}, m_Finished);
		Assert.Contains("Error: delegate failed", m_Log.ToString());
		Assert.True(SteamInterface.IsAchieved("ACH_FIRST_BLOOD"));
		Assert.Equal(100, SteamInterface.GetBestScore("Survival"));
		// the finished first job no longer answers the later job's results
		Assert.Equal(50, SteamInterface.GetBestScore("Arena"));
	}

	[Fact]
	public void AchievementJobFailsOnAnUnknownAchievement()
	{
		// Fails inside AddJob itself, with no RunCallbacks call, and logs the missing name.
		JobManagerBase.AddJob(new JobSteamAchievementUpdate("ACH_UNKNOWN", OnFinished));

		Assert.Equal(new[] { "ACH_UNKNOWN(JobSteamAchievementUpdate) False" }, m_Finished);
		Assert.Contains("Error: Achievement not found: ACH_UNKNOWN", m_Log.ToString());
	}

	[Fact]
	public void LeaderBoardJobFailsOnAnUnknownBoard()
	{
		// An unknown board fails only once callbacks are run, logging its name.
		JobManagerBase.AddJob(new JobSteamLeaderBoardUpdate("Unknown", 10, OnFinished));

		SteamInterface.RunCallbacks();
		Assert.Equal(new[] { "Unknown(JobSteamLeaderBoardUpdate) False" }, m_Finished);
		Assert.Contains("Error: Leaderboard not found: Unknown", m_Log.ToString());
	}
}
