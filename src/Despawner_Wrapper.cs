/// <summary>
/// Empty subclass; adds no behaviour of its own.
/// </summary>
public class Despawner_Wrapper : Despawner
{

}
