using UnityEngine;

/// <summary>
/// The rewards for finishing levels.
/// </summary>
public static class Rewards
{
	/// <summary>
	/// Gives the gold bar for finishing inLevel, once per level.
	/// </summary>
	public static void GiveGoldBarReward(LevelLoaderData.Levels inLevel)
	{
		string key = "GoldBarReward_" + inLevel;
		if (PlayerPrefs.GetInt(key, 0) != 0)
			return;
		PlayerPrefs.SetInt(key, 1);
		GoldWrapper.AddGold(1);
	}
}
