/// <summary>
/// The explosives slot bought in the shop; kept in the saved player data.
/// </summary>
public static class ExplosiveSlot
{
	const string KEY_EXPLOSIVE_SLOT = "ExplosiveSlot";

	public static bool IsEnabled
	{
		get { return SlotManager.GetIntLocal(KEY_EXPLOSIVE_SLOT, 0) != 0; }
		set { SlotManager.SetIntLocal(KEY_EXPLOSIVE_SLOT, value ? 1 : 0); }
	}
}
