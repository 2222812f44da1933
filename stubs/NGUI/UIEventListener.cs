// Stand-in for the NGUI plug-in (2.x): hands the events that NGUI sends to its object on to
// delegates; only the press is used.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
	public delegate void BoolDelegate(GameObject go, bool state);

	public BoolDelegate onPress;

	private void OnPress(bool isPressed)
	{
		if (onPress != null)
			onPress(gameObject, isPressed);
	}

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		return listener != null ? listener : go.AddComponent<UIEventListener>();
	}
}
