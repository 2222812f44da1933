using UnityEngine;

/// <summary>
/// The game's wrapper over the social platform: sign-in, leaderboards and achievements.
/// </summary>
public static class GameCenterManager
{
	public static void CreateSocialPlatform()
	{
		SocialPlatform.Activate();
	}
	
	/// <summary>
	/// Signs the player in.
	/// </summary>
	public static void Initialize()
	{
		SocialPlatform.Authenticate(inSuccess => Debug.Log("Social platform sign-in: " + (inSuccess ? "done" : "failed")));
	}
	
	public static void ShowLeaderboards()
	{
		SocialPlatform.ShowLeaderboardUI();
	}
	
	public static void ShowAchievements()
	{
		SocialPlatform.ShowAchievementsUI();
	}
}
