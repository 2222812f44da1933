/// <summary>
/// What a brain is told of (ZombieBrain.Notify).
/// </summary>
public enum IBrainEventType
{
	Attack,
}
