// Stand-in for the social platform plug-in (player sign-in, leaderboard and achievement screens).
// A sign-in service is not rebuilt: the local player signs in at once, and the screens that would
// be shown are only counted.
using System;

public static class SocialPlatform
{
	public static bool IsActive { get; private set; }

	public static bool IsAuthenticated { get; private set; }

	public static int LeaderboardUIShown { get; private set; }

	public static int AchievementsUIShown { get; private set; }

	static SocialPlatform() { UnityEngine.EngineLoop.OnReset(Reset); }

	public static void Activate() { IsActive = true; }

	public static void Authenticate(Action<bool> inCallback)
	{
		IsAuthenticated = IsActive;
		if (inCallback != null)
			inCallback(IsAuthenticated);
	}

	public static void ShowLeaderboardUI() { LeaderboardUIShown++; }

	public static void ShowAchievementsUI() { AchievementsUIShown++; }

	private static void Reset()
	{
		IsActive = IsAuthenticated = false;
		LeaderboardUIShown = AchievementsUIShown = 0;
	}
}
