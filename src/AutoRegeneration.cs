/// <summary>
/// Auto healing, the suit upgrade bought in the shop; kept in the saved player data.
/// </summary>
public static class AutoRegeneration
{
	const string KEY_AUTO_REGENERATION = "AutoRegeneration";

	public static bool IsEnabled
	{
		get { return SlotManager.GetIntLocal(KEY_AUTO_REGENERATION, 0) != 0; }
		set { SlotManager.SetIntLocal(KEY_AUTO_REGENERATION, value ? 1 : 0); }
	}
}
