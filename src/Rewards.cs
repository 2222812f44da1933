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
		if (SlotManager.GetIntLocal(key, 0) != 0)
			return;
		SlotManager.SetIntLocal(key, 1);
		GoldWrapper.AddGold(1);
	}
}
