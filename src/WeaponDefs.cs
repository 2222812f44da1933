/// <summary>
/// The weapons' definitions.
/// </summary>
public class WeaponDefs
{
	public enum WeaponID
	{
		Hands,
		Paralyzer,
		ChainSaw,
	}
}
