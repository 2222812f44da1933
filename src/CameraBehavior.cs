using System.Collections;
using UnityEngine;

/// <summary>
/// The cutscene camera. A cutscene takes the view from the player's camera: either the camera's
/// own Animation plays a clip, or a clip plays on an animated object of the level and the camera
/// follows one of its parts. Optionally the screen fades out and in around the switches.
/// OnAnimationFinished is raised when the cutscene ends, by itself or by ForceStop.
/// </summary>
public class CameraBehavior : MonoBehaviour
{
	public delegate void OnAnimationFinishedDelegate();

	public static event OnAnimationFinishedDelegate OnAnimationFinished;

	/// <summary>
	/// The full-screen widget that fades the screen out (alpha 1) and in (alpha 0).
	/// </summary>
	public UIWidget m_Fader;
	public float m_FadeTime = 0.5f;

	private static CameraBehavior m_THIS;

	private Camera m_Camera;
	private Animation m_PlayingAnimation;
	private Transform m_CameraReference;

	void Awake()
	{
		m_THIS = this;
		m_Camera = GetComponent<Camera>();
		m_Camera.enabled = false;
	}

	/// <summary>
	/// Plays inClip on the cutscene camera.
	/// </summary>
	public static void ForceStart(AnimationClip inClip, bool inHandleFadeOutIn)
	{
		Animation animation = m_THIS.GetComponent<Animation>();
		animation.AddClip(inClip, inClip.name);
		m_THIS.Begin(animation, inClip.name, null, inHandleFadeOutIn);
	}

	/// <summary>
	/// Plays the clip inClipName on inAnimation's Animation; the camera follows its part named
	/// inCameraReference, or stays where it is when there is none.
	/// </summary>
	public static void ForceStart(GameObject inAnimation, string inClipName, string inCameraReference, bool inHandleFadeOutIn)
	{
		GameObject reference = Common.FindGameObjectIn(inAnimation, inCameraReference, false, true);
		m_THIS.Begin(inAnimation.GetComponent<Animation>(), inClipName, reference != null ? reference.transform : null, inHandleFadeOutIn);
	}

	/// <summary>
	/// Ends the cutscene now and gives the view back to the player.
	/// </summary>
	public static void ForceStop()
	{
		m_THIS.StopAllCoroutines();
		if (m_THIS.m_Fader != null)
			m_THIS.m_Fader.alpha = 0.0f;
		m_THIS.End();
	}

	private void Begin(Animation inAnimation, string inClipName, Transform inCameraReference, bool inHandleFadeOutIn)
	{
		// a cutscene that is playing gives way to the new one, whose end is told
		StopAllCoroutines();
		if (m_PlayingAnimation != null)
			m_PlayingAnimation.Stop();
		// playing from now, so that a stop during the opening fade ends it too
		m_PlayingAnimation = inAnimation;
		StartCoroutine(Play(inAnimation, inClipName, inCameraReference, inHandleFadeOutIn));
	}

	private IEnumerator Play(Animation inAnimation, string inClipName, Transform inCameraReference, bool inHandleFadeOutIn)
	{
		if (inHandleFadeOutIn)
			yield return StartCoroutine(Fade(0.0f, 1.0f));

		m_CameraReference = inCameraReference;
		SetCutsceneView(true);
		inAnimation.Play(inClipName);

		if (inHandleFadeOutIn)
			yield return StartCoroutine(Fade(1.0f, 0.0f));

		while (inAnimation.IsPlaying(inClipName))
			yield return null;

		if (inHandleFadeOutIn)
			yield return StartCoroutine(Fade(0.0f, 1.0f));

		End();

		if (inHandleFadeOutIn)
			yield return StartCoroutine(Fade(1.0f, 0.0f));
	}

	private IEnumerator Fade(float inFrom, float inTo)
	{
		for (float time = 0.0f; time < m_FadeTime; time += Time.deltaTime)
		{
			m_Fader.alpha = Mathf.Lerp(inFrom, inTo, time / m_FadeTime);
			yield return null;
		}
		m_Fader.alpha = inTo;
	}

	/// <summary>
	/// Gives the view back to the player when a cutscene is playing, and tells so.
	/// </summary>
	private void End()
	{
		if (m_PlayingAnimation == null)
			return;

		m_PlayingAnimation.Stop();
		m_PlayingAnimation = null;
		m_CameraReference = null;
		SetCutsceneView(false);

		if (OnAnimationFinished != null)
			OnAnimationFinished();
	}

	private void SetCutsceneView(bool inCutscene)
	{
		m_Camera.enabled = inCutscene;
		if (CameraProfileManager.PlayerCamera != null)
			CameraProfileManager.PlayerCamera.enabled = !inCutscene;
	}

	void LateUpdate()
	{
		if (m_CameraReference == null)
			return;

		transform.position = m_CameraReference.position;
		transform.rotation = m_CameraReference.rotation;
	}
}
