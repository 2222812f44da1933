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
	/// Ends the mission: the summary screen shows its statistics and continues to inNextLevel.
	/// </summary>
	public static void FinishLevelAndShowStats(LevelLoaderData.Levels inNextLevel)
	{
		DataManager.NextLevel = inNextLevel;
		WarpInstant(LevelLoaderData.Levels.SUMMARIZATION_MENU, true);
	}
}
