using UnityEngine;

/// <summary>
/// The game's HUD touch button. While enabled it is the button of its type in the controller
/// manager; a touch on it (NGUI's OnPress) is told through OnButtonStateChanged.
/// </summary>
public class Button : MonoBehaviour
{
	public delegate void OnButtonStateChangedDelegate(ControllerManager.ButtonStateInfo inButtonState);

	/// <summary>
	/// Raised when the button is pressed (Began) and released (Ended).
	/// </summary>
	public event OnButtonStateChangedDelegate OnButtonStateChanged;

	/// <summary>
	/// The control this button is.
	/// </summary>
	public ControllerManager.ButtonType m_ButtonType;
	/// <summary>
	/// The button's sprite, set in the scene.
	/// </summary>
	public UISprite m_UISprite;
	/// <summary>
	/// Set once the button has started.
	/// </summary>
	protected bool m_IsInitialized;

	protected void OnEnable()
	{
		ControllerManager.RegisterButton(this);
	}

	protected void OnDisable()
	{
		ControllerManager.UnregisterButton(this);
	}

	private void Start()
	{
		m_IsInitialized = true;
		OnInitialize();
	}

	/// <summary>
	/// Called once, when the button starts.
	/// </summary>
	protected virtual void OnInitialize()
	{
	}

	private void OnPress(bool inIsPressed)
	{
		ControllerManager.ButtonStateInfo info = new ControllerManager.ButtonStateInfo();
		info.m_Phase = inIsPressed ? TouchPhase.Began : TouchPhase.Ended;
		if (OnButtonStateChanged != null)
			OnButtonStateChanged(info);
	}
}
