using UnityEngine;

/// <summary>
/// The player's gold, kept in the saved player data.
/// </summary>
public static class GoldWrapper
{
	const string m_GoldKey = "Gold";

	public static void AddGold(int inAmount)
	{
		PlayerPrefs.SetInt(m_GoldKey, PlayerPrefs.GetInt(m_GoldKey, 0) + inAmount);
	}

	public static int GetGold()
	{
		return PlayerPrefs.GetInt(m_GoldKey, 0);
	}

	/// <summary>
	/// Takes inAmount gold; false, and nothing taken, when the player has less.
	/// </summary>
	public static bool TakeGold(int inAmount)
	{
		int gold = GetGold();
		if (gold < inAmount)
			return false;
		PlayerPrefs.SetInt(m_GoldKey, gold - inAmount);
		return true;
	}
}
