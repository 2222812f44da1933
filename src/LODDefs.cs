/// <summary>
/// The detail levels of the game's graphics and effects.
/// </summary>
public static class LODDefs
{
	/// <summary>
	/// One-based: the settings store a level as its number, with zero or less meaning unset.
	/// </summary>
	public enum LOD
	{
		LOW = 1,
		MEDIUM,
		HIGH
	}
}
