/// <summary>
/// New Game Plus: the campaign played again once it is finished. Whether it is available is kept
/// with the saved game.
/// </summary>
public static class NewGamePlus
{
	static readonly string KEY_NEW_GAME_PLUS_AVAILABLE = "KEY_NEW_GAME_PLUS_AVAILABLE";

	public static void SetAvailable(bool inAvailable)
	{
		SlotManager.SetIntLocal(KEY_NEW_GAME_PLUS_AVAILABLE, inAvailable ? 1 : 0);
	}
}
