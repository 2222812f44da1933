using System.Collections.Generic;

/// <summary>
/// Which levels belong to the game modes that the menus list apart from the campaign.
/// </summary>
public static class MenuConfig
{
	public static readonly List<LevelLoaderData.Levels> SurvivalLevels = new List<LevelLoaderData.Levels>();
	public static readonly List<LevelLoaderData.Levels> DailyLevels = new List<LevelLoaderData.Levels>();
	public static readonly List<LevelLoaderData.Levels> BiohazardLevels = new List<LevelLoaderData.Levels>();

	public static bool IsGameLevelSurvival(LevelLoaderData.Levels inLevel)
	{
		return SurvivalLevels.Contains(inLevel);
	}

	public static bool IsGameLevelDaily(LevelLoaderData.Levels inLevel)
	{
		return DailyLevels.Contains(inLevel);
	}

	public static bool IsGameLevelBiohazard(LevelLoaderData.Levels inLevel)
	{
		return BiohazardLevels.Contains(inLevel);
	}
}
