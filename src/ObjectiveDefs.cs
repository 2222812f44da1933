/// <summary>
/// The objectives' definitions.
/// </summary>
public class ObjectiveDefs
{
	/// <summary>
	/// The objectives of all levels; the objective manager takes them as their integer values.
	/// </summary>
	public enum ObjectivesAll
	{
		AW00_P_Obj1,
		AW00_P_Obj4,
		AW00_P_Obj5,
		AW01_P_Obj7,
		AW01_P_Obj8,
		AW02_P_Obj4,
	}
}
