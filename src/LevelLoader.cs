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
}
