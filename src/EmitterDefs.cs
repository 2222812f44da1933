/// <summary>
/// How the zombies of a ZombieEmitter move.
/// </summary>
public static class EmitterDefs
{
    public enum MovementStyle
    {
        Normal,
        Fast,
        Crawl,
    }
}
