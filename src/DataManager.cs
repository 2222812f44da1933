/// <summary>
/// Data handed from one scene to the next.
/// </summary>
public static class DataManager
{
	/// <summary>
	/// The level that the mission summary continues to.
	/// </summary>
	public static LevelLoaderData.Levels NextLevel { get; set; }
}
