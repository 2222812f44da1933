// Stand-in for the Steam plug-in (ManagedSteam over Steamworks): stats, achievements and
// leaderboards. A service, not rebuilt: it keeps in memory the achievements that were set and the
// best score of each leaderboard. The achievement and leaderboard names that the app defines on
// Steam are handed in by the host (AddAchievement, AddLeaderboard); a name never defined is not
// found. As on Steam, leaderboard results come later: they are delivered when the host runs
// Steam's callbacks (RunCallbacks), as the app's Steam loop would each frame.
using System;
using System.Collections.Generic;
using ManagedSteam.SteamTypes;
using ManagedSteam.CallbackStructures;

namespace ManagedSteam.SteamTypes
{
	public enum LeaderboardUploadScoreMethod { KeepBest }

	public struct LeaderboardHandle
	{
		public LeaderboardHandle(ulong inValue) : this() { AsUInt64 = inValue; }

		public ulong AsUInt64 { get; private set; }
	}
}

namespace ManagedSteam.CallbackStructures
{
	public struct LeaderboardFindResult
	{
		public LeaderboardHandle Leaderboard;
		public byte LeaderboardFound;
	}

	public struct LeaderboardScoreUploaded
	{
		public byte Success;
	}
}

namespace ManagedSteam
{
	public interface IStats
	{
		event Action<LeaderboardFindResult, bool> LeaderboardFindResult;
		event Action<LeaderboardScoreUploaded, bool> LeaderboardScoreUploaded;
		bool SetAchievement(string apiName);
		void FindLeaderboard(string name);
		void UploadLeaderboardScore(LeaderboardHandle handle, LeaderboardUploadScoreMethod method, int score, int[] details);
	}

	public static class SteamInterface
	{
		private static readonly SteamStats s_Stats = new SteamStats();

		static SteamInterface() { UnityEngine.EngineLoop.OnReset(s_Stats.Reset); }

		public static IStats Stats { get { return s_Stats; } }

		/// <summary>Host control: an achievement that the app defines on Steam.</summary>
		public static void AddAchievement(string inName) { s_Stats.m_Achievements[inName] = false; }

		/// <summary>Host control: a leaderboard that the app created on Steam.</summary>
		public static void AddLeaderboard(string inName) { s_Stats.m_Leaderboards.Add(inName); }

		/// <summary>Host control: delivers the results that are waiting, and those they bring on.</summary>
		public static void RunCallbacks()
		{
			while (s_Stats.m_Pending.Count > 0)
				s_Stats.m_Pending.Dequeue()();
		}

		public static bool IsAchieved(string inName)
		{
			bool achieved;
			return s_Stats.m_Achievements.TryGetValue(inName, out achieved) && achieved;
		}

		/// <summary>The best score kept on a leaderboard, null when none was uploaded.</summary>
		public static int? GetBestScore(string inName)
		{
			int score;
			return s_Stats.m_Scores.TryGetValue(inName, out score) ? score : (int?)null;
		}

		private class SteamStats : IStats
		{
			public readonly Dictionary<string, bool> m_Achievements = new Dictionary<string, bool>();
			public readonly List<string> m_Leaderboards = new List<string>();
			public readonly Dictionary<string, int> m_Scores = new Dictionary<string, int>();
			public readonly Queue<Action> m_Pending = new Queue<Action>();

			public event Action<LeaderboardFindResult, bool> LeaderboardFindResult;
			public event Action<LeaderboardScoreUploaded, bool> LeaderboardScoreUploaded;

			public bool SetAchievement(string apiName)
			{
				if (!m_Achievements.ContainsKey(apiName))
					return false;
				m_Achievements[apiName] = true;
				return true;
			}

			public void FindLeaderboard(string name)
			{
				int index = m_Leaderboards.IndexOf(name);
				LeaderboardFindResult result = new LeaderboardFindResult();
				if (index >= 0)
				{
					result.Leaderboard = new LeaderboardHandle((ulong)index + 1);
					result.LeaderboardFound = 1;
				}
				m_Pending.Enqueue(() => { if (LeaderboardFindResult != null) LeaderboardFindResult(result, false); });
			}

			public void UploadLeaderboardScore(LeaderboardHandle handle, LeaderboardUploadScoreMethod method, int score, int[] details)
			{
				string name = m_Leaderboards[(int)handle.AsUInt64 - 1];
				int best;
				if (!m_Scores.TryGetValue(name, out best) || score > best)
					m_Scores[name] = score;
				LeaderboardScoreUploaded result = new LeaderboardScoreUploaded();
				result.Success = 1;
				m_Pending.Enqueue(() => { if (LeaderboardScoreUploaded != null) LeaderboardScoreUploaded(result, false); });
			}

			public void Reset()
			{
				m_Achievements.Clear();
				m_Leaderboards.Clear();
				m_Scores.Clear();
				m_Pending.Clear();
				LeaderboardFindResult = null;
				LeaderboardScoreUploaded = null;
			}
		}
	}
}
