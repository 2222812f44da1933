using UnityEngine;

/// <summary>
/// Moves the player between levels.
/// </summary>
public static class LevelLoader
{
	private const string GAME_HUD_PATH = "/!GameHUD/UI Root (2D)/UICamera";
	private const string SUMMARY_NAME = "Summarization";

	/// <summary>
	/// Loads the level's scene at once.
	/// </summary>
	public static void WarpInstant(LevelLoaderData.Levels inLevel, bool inShowLoading)
	{
		Application.LoadLevel(inLevel.ToString());
	}

	/// <summary>
	/// Loads the level's scene, with its loading screen.
	/// </summary>
	public static void Warp(LevelLoaderData.Levels inLevel)
	{
		WarpInstant(inLevel, true);
	}

	/// <summary>
	/// Goes to the menu, where the shop is, and keeps inLevel as the level to play after it.
	/// </summary>
	public static void WarpThruShopMenu(LevelLoaderData.Levels inLevel)
	{
		DataManager.NextLevel = inLevel;
		Warp(LevelLoaderData.Levels.MENU);
	}

	/// <summary>
	/// Ends the mission: the summary panel of the game HUD is shown in the level's scene, and its
	/// Continue goes on to inNextLevel.
	/// </summary>
	public static void FinishLevelAndShowStats(LevelLoaderData.Levels inNextLevel)
	{
		DataManager.NextLevel = inNextLevel;
		DailyBonus.WriteDailyBonus();
		GameObject hud = GameObject.Find(GAME_HUD_PATH);
		Transform summary = hud != null ? hud.transform.Find(SUMMARY_NAME) : null;
		if (summary != null)
			summary.gameObject.SetActive(true);
		else
			Debug.LogError("LevelLoader: no mission summary under " + GAME_HUD_PATH);
	}
}
