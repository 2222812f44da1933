/*
 * Abstract MonoBehaviour base for mini games, leaving IMiniGame's closed, success and failed
 * events and its start, stop, string parameter and money reward members to subclasses.
 */
using UnityEngine;

public abstract class MiniGameBase : MonoBehaviour, IMiniGame
{
	public enum MiniGameType
	{
		Hacking,
		KeyPad,
		Tablet
	}

	public abstract event IMiniGameDelegates.OnClosedDelegate OnClosed;
	public abstract event IMiniGameDelegates.OnSuccessDelegate OnSuccess;
	public abstract event IMiniGameDelegates.OnFailedDelegate OnFailed;

	public abstract void StartMiniGame();

	public abstract void StopMiniGame();

	public abstract void SetParameter(string inParameter);

	public abstract int GetMoneyReward();
}
