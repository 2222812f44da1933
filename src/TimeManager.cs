using System.Collections;
using UnityEngine;

/// <summary>
/// The game's time. The world runs at the engine's time scale; menus and mini-games compensate
/// their waits and tweens for it, so that they last the same real time whatever the world's speed.
/// </summary>
public static class TimeManager
{
	/// <summary>
	/// How fast the world's time runs: the engine's time scale.
	/// </summary>
	public static float WorldTimeScale
	{
		get { return Time.timeScale; }
	}

	/// <summary>
	/// Waits inSeconds of real time, whatever the world's time scale.
	/// </summary>
	public static IEnumerator WaitForSecondsWorldCompensated(float inSeconds)
	{
		yield return new WaitForSeconds(inSeconds * WorldTimeScale);
	}
}
