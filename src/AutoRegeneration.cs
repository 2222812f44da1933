using UnityEngine;

/// <summary>
/// Auto healing, the suit upgrade bought in the shop; kept in the saved player data.
/// </summary>
public static class AutoRegeneration
{
	const string m_EnabledKey = "AutoRegeneration";

	public static bool IsEnabled
	{
		get { return PlayerPrefs.GetInt(m_EnabledKey, 0) != 0; }
		set { PlayerPrefs.SetInt(m_EnabledKey, value ? 1 : 0); }
	}
}
