/// <summary>
/// What is handed on from one scene to the next: the menu to open and the level to play next.
/// </summary>
public static class DataManager
{
	/// <summary>
	/// The menu that the menu scene opens.
	/// </summary>
	public static MenuID ActionMenuID { get; set; }

	/// <summary>
	/// The level that the player goes on to.
	/// </summary>
	public static LevelLoaderData.Levels NextLevel { get; set; }
}
