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
}
