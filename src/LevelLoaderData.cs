/// <summary>
/// The game's levels. Each member's name is the name of its scene.
/// </summary>
public class LevelLoaderData
{
	public enum Levels
	{
		MenuStart,
		MAIN_MENU,
		MENU,
		PZ_withZAnim1Start,
		SUMMARIZATION_MENU,
	}
}
