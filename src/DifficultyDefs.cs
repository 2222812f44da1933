/// <summary>
/// The game's difficulty levels, saved by name in the player's settings.
/// </summary>
public static class DifficultyDefs
{
	public enum Difficulty
	{
		NORMAL
	}
}
