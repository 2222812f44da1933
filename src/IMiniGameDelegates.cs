/// <summary>
/// The delegates of the mini-game events.
/// </summary>
public static class IMiniGameDelegates
{
	public delegate void OnClosedDelegate();
	public delegate void OnSuccessDelegate(int inMoneyReward);
	public delegate void OnFailedDelegate();
}
