/// <summary>
/// The player's gold, kept in the saved player data.
/// </summary>
public static class GoldWrapper
{
	const string KEY_GOLD = "Gold";

	public static void AddGold(int inAmount)
	{
		SlotManager.SetIntLocal(KEY_GOLD, SlotManager.GetIntLocal(KEY_GOLD, 0) + inAmount);
	}

	public static int GetGold()
	{
		return SlotManager.GetIntLocal(KEY_GOLD, 0);
	}

	/// <summary>
	/// Takes inAmount gold; false, and nothing taken, when the player has less.
	/// </summary>
	public static bool TakeGold(int inAmount)
	{
		int gold = GetGold();
		if (gold < inAmount)
			return false;
		SlotManager.SetIntLocal(KEY_GOLD, gold - inAmount);
		return true;
	}
}
