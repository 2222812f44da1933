/// <summary>
/// The delegates of the mini-game events (a class, since it holds the delegate types).
/// </summary>
public static class IMiniGameDelegates
{
	public delegate void OnClosedDelegate();
	public delegate void OnSuccessDelegate(int inMoneyReward);
	public delegate void OnFailedDelegate();
}
