/// <summary>
/// The player's touch controls.
/// </summary>
public static class ControllerManager
{
	private static bool m_FreePad;
	private static bool m_FreePadInUse;
	private static System.Collections.Generic.Dictionary<ButtonType, Button> m_Buttons = new System.Collections.Generic.Dictionary<ButtonType, Button>();

	/// <summary>
	/// The gates of the player's controls: moving, looking, shooting and the ability button.
	/// Scripted scenes close them; all are open at the start.
	/// </summary>
	public static bool MovingEnabled = true;
	public static bool LookingEnabled = true;
	public static bool ShootingEnabled = true;
	public static bool AbilityEnabled = true;

	/// <summary>
	/// Whether the move pad is free (it starts where the finger lands) instead of fixed. A new value
	/// is only recorded; the controls take it up when they are reset, so reading gives the mode in use.
	/// </summary>
	public static bool FreePad
	{
		get { return m_FreePadInUse; }
		set { m_FreePad = value; }
	}

	/// <summary>
	/// Restarts the controls with the current settings.
	/// </summary>
	public static void ResetControllers()
	{
		m_FreePadInUse = m_FreePad;
	}

	public enum ButtonType
	{
		ObjectiveHelper,
	}

	/// <summary>
	/// A button's change of state.
	/// </summary>
	public class ButtonStateInfo
	{
		public UnityEngine.TouchPhase m_Phase;
	}

	/// <summary>
	/// The enabled button of the type, or null.
	/// </summary>
	public static Button GetButton(ButtonType inType)
	{
		Button button;
		m_Buttons.TryGetValue(inType, out button);
		return button;
	}

	public static void RegisterButton(Button inButton)
	{
		m_Buttons[inButton.m_ButtonType] = inButton;
	}

	public static void UnregisterButton(Button inButton)
	{
		if (GetButton(inButton.m_ButtonType) == inButton)
			m_Buttons.Remove(inButton.m_ButtonType);
	}
}
