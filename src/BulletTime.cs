using System.Collections;
using UnityEngine;

/// <summary>
/// Bullet time: the world slows down, through the engine's time scale, for a while of real time,
/// and comes back to full speed over a short fade at the end. While it is disabled it cannot be
/// started.
/// </summary>
public static class BulletTime
{
	/// <summary>
	/// What a negative argument of ForceStart stands for: real seconds, the world's time scale, and
	/// the real seconds over which the world speeds up again at the end.
	/// </summary>
	public const float DefaultDuration = 3.0f;
	public const float DefaultTimeScale = 0.3f;
	public const float DefaultFadeOut = 0.5f;

	private static int m_RunID;
	private static bool m_IsEnabled = true;

	public static bool IsEnabled
	{
		get { return m_IsEnabled; }
		set { m_IsEnabled = value; }
	}

	/// <summary>
	/// Slows the world to inTimeScale for inDuration real seconds, the last inFadeOut of them
	/// speeding it up again; a negative value takes the default. Refused while disabled.
	/// </summary>
	public static void ForceStart(float inDuration, float inTimeScale, float inFadeOut)
	{
		if (!IsEnabled)
			return;

		UScriptUtilityBehavior.Get().StartCoroutine(Run(
			inDuration < 0.0f ? DefaultDuration : inDuration,
			inTimeScale < 0.0f ? DefaultTimeScale : inTimeScale,
			inFadeOut < 0.0f ? DefaultFadeOut : inFadeOut,
			++m_RunID));
	}

	/// <summary>
	/// Ends bullet time: the world runs at full speed again.
	/// </summary>
	public static void ForceStop()
	{
		++m_RunID;
		Time.timeScale = 1.0f;
	}

	private static IEnumerator Run(float inDuration, float inTimeScale, float inFadeOut, int inRunID)
	{
		float end_time = Time.realtimeSinceStartup + inDuration;
		while (inRunID == m_RunID && Time.realtimeSinceStartup < end_time)
		{
			float left = end_time - Time.realtimeSinceStartup;
			Time.timeScale = left < inFadeOut ? Mathf.Lerp(1.0f, inTimeScale, left / inFadeOut) : inTimeScale;
			yield return null;
		}

		if (inRunID == m_RunID)
			ForceStop();
	}
}
