using System.Collections;
using UnityEngine;

/// <summary>
/// Shows hint texts on the HUD next to its widgets: a copy of the message label fades in, scrolls
/// and fades out, then goes away.
/// </summary>
public class MessageManager : MonoBehaviour
{
	/// <summary>
	/// The HUD places that a message can stand by.
	/// </summary>
	public enum Widget
	{
		Center,
		Move,
	}

	/// <summary>
	/// The inactive label that each message copies.
	/// </summary>
	public UILabel m_MessageLabel;
	/// <summary>
	/// The HUD's movement control.
	/// </summary>
	public Transform m_MoveWidget;

	private static MessageManager m_THIS;

	void Awake()
	{
		m_THIS = this;
	}

	/// <summary>
	/// Where inWidget stands on the HUD, in the HUD camera's world.
	/// </summary>
	public static Vector3 GetWidgetLocation(Widget inWidget)
	{
		if (inWidget == Widget.Move)
			return m_THIS.m_MoveWidget.position;
		return CameraProfileManager.HUDCamera.ScreenToWorldPoint(new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, 0.0f));
	}

	/// <summary>
	/// After inDelay seconds shows inText at inStartPosition for inDuration seconds: it fades in
	/// over the first inFadeIn seconds, moves to inStopPosition over the last inScrollDuration and
	/// fades out over the last inFadeOut.
	/// </summary>
	public static void AddMessageAnimated(string inText, float inDuration, Vector3 inStartPosition, float inFadeIn, Vector3 inStopPosition, float inFadeOut, float inScrollDuration, float inDelay)
	{
		m_THIS.StartCoroutine(m_THIS.ShowMessage(inText, inDuration, inStartPosition, inFadeIn, inStopPosition, inFadeOut, inScrollDuration, inDelay));
	}

	private IEnumerator ShowMessage(string inText, float inDuration, Vector3 inStartPosition, float inFadeIn, Vector3 inStopPosition, float inFadeOut, float inScrollDuration, float inDelay)
	{
		yield return new WaitForSeconds(inDelay);

		UILabel label = (UILabel)Instantiate(m_MessageLabel);
		label.transform.parent = m_MessageLabel.transform.parent;
		label.text = inText;
		label.gameObject.SetActive(true);

		float scroll_start = inDuration - inScrollDuration;
		for (float time = 0.0f; time < inDuration; time += Time.deltaTime)
		{
			label.transform.position = Vector3.Lerp(inStartPosition, inStopPosition, inScrollDuration > 0.0f ? (time - scroll_start) / inScrollDuration : 1.0f);
			label.alpha = Mathf.Min(inFadeIn > 0.0f ? time / inFadeIn : 1.0f, inFadeOut > 0.0f ? (inDuration - time) / inFadeOut : 1.0f);
			yield return null;
		}

		Destroy(label.gameObject);
	}
}
