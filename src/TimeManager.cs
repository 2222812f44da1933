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

	/// <summary>
	/// Turns the player's seconds into world seconds. The player is not slowed with the world, so
	/// the player's time runs at real speed.
	/// </summary>
	public static float PlayerTimeMultiplier
	{
		get { return WorldTimeScale; }
	}

	/// <summary>
	/// Waits inSeconds of the player's time.
	/// </summary>
	public static IEnumerator WaitForSecondsPlayerCompensated(float inSeconds)
	{
		return WaitForSecondsWorldCompensated(inSeconds);
	}

	/// <summary>
	/// Puts a one-off animation of the player on the player's time: its speed is compensated for
	/// the world's time scale. inPermanent is false for a one-off object.
	/// </summary>
	public static void RegisterPlayerObject(AnimationState inState, bool inPermanent)
	{
		if (PlayerTimeMultiplier > 0f)
			inState.speed /= PlayerTimeMultiplier;
	}

	/// <summary>
	/// Puts a sound of the player on the player's time. Sounds are not slowed with the world's
	/// time, so there is nothing to compensate.
	/// </summary>
	public static void RegisterPlayerObject(AudioSource inSource, bool inPermanent)
	{
	}
}
