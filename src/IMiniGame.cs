/// <summary>
/// A mini-game: it is given its parameter, started and stopped, and reports how it ended.
/// </summary>
public interface IMiniGame
{
	event IMiniGameDelegates.OnClosedDelegate OnClosed;
	event IMiniGameDelegates.OnSuccessDelegate OnSuccess;
	event IMiniGameDelegates.OnFailedDelegate OnFailed;

	void StartMiniGame();

	void StopMiniGame();

	void SetParameter(string inParameter);

	int GetMoneyReward();
}
