/// <summary>
/// Subclass of SPTableItemPC that adds no members of its own.
/// </summary>
public class SPTableItem_Wrapper : SPTableItemPC
{

}
