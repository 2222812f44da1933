using UnityEngine;

/// <summary>
/// Moves the player between levels.
/// </summary>
public static class LevelLoader
{
	/// <summary>
	/// Loads the level's scene at once.
	/// </summary>
	public static void WarpInstant(LevelLoaderData.Levels inLevel, bool inShowLoading)
	{
		Application.LoadLevel(inLevel.ToString());
	}

	/// <summary>
	/// Loads the level's scene behind the loading screen.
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
}
