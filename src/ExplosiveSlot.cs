using UnityEngine;

/// <summary>
/// The explosives slot bought in the shop; kept in the saved player data.
/// </summary>
public static class ExplosiveSlot
{
	const string m_EnabledKey = "ExplosiveSlot";

	public static bool IsEnabled
	{
		get { return PlayerPrefs.GetInt(m_EnabledKey, 0) != 0; }
		set { PlayerPrefs.SetInt(m_EnabledKey, value ? 1 : 0); }
	}
}
