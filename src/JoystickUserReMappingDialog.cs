using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class JoystickUserReMappingDialog : MonoBehaviour
{
	/// <summary>
	/// Our prompt label.
	/// </summary>
	public UILabel m_DescriptionLabel;

	/// <summary>
	/// Caches the original prompt text.
	/// </summary>
	private string m_OriginalText;

	/// <summary>
	/// Holds the candidates and their values.
	/// </summary>
	private Dictionary<string, float> m_AxisMap = new Dictionary<string, float>();

	/// <summary>
	/// Coroutine identifier.
	/// </summary>
	/// <remarks>
	/// We're using this to make sure no old coroutine
	/// interfere with a new one.
	/// We need this as OnEnable/OnDisable don't seem
	/// to stop the execution.
	/// </remarks>
	private int m_CoroutineID = 0;

	public delegate void OnAxisChangedDelefate(string inAxisName);
	public delegate void OnDialogCanceledDelegate();

	/// <summary>
	/// This is fired when the user presses the right joystick button/key.
	/// </summary>
	public event OnAxisChangedDelefate OnAxisChanged;

	/// <summary>
	/// This is fired when the user wants to cancel.
	/// </summary>
	public event OnDialogCanceledDelegate OnDialogCanceled;

	/// <summary>
	/// Sets the prompt text.
	/// </summary>
	/// <param name="inText">The value to set on the label.</param>
	public void SetText(string inText)
	{
		// The cached prompt is kept and the action name is appended each time, in an NGUI colour
		// tag.
		m_DescriptionLabel.text = m_OriginalText + "\n\n[ffaa66]" + inText;
	}
	
	/// <summary>
	/// Awake this instance.
	/// </summary>
	/// <remarks>
	/// We're caching the original text we have on our label.
	/// </remarks>
	private void Awake()
	{
		m_OriginalText = m_DescriptionLabel.text;
	}

	/// <summary>
	/// Starts monitoring the joystick input.
	/// </summary>
	private void OnEnable()
	{
		// Each enable starts a new coroutine with a fresh ID; any older coroutine sees the
		// mismatch and stops.
		StartCoroutine(StartMonitoring(++m_CoroutineID));
	}

	/// <summary>
	/// Interlock the coroutine.
	/// </summary>
	/// <remarks>
	/// Invalidates the right button if we're invalidated.
	/// We're using this to make sure no old coroutine
	/// interfere with a new one. We need this as
	/// OnEnable/OnDisable don't seem to stop the execution.
	/// </remarks>
	private void OnDisable()
	{
		// Bumping the ID on disable makes a running monitor end through the cancel path.
		++m_CoroutineID;
	}
	
	/// <summary>
	/// Iterates until a gesture has been detected.
	/// </summary>
	/// <remarks>
	/// Will stop if the coroutine is interlocked.
	/// </remarks>
	/// <param name="inCoroutineID">Coroutine ID for interlocking.</param>
	/// <returns>Iterator.</returns>
	private IEnumerator StartMonitoring(int inCoroutineID)
	{
		string axis = null;
		string button = null;

		// Waits a frame before the first read, so the press that opened the dialog is not taken
		// right away.
		while (inCoroutineID == m_CoroutineID && axis == null && button == null)
		{
			yield return null;

			axis = GetAxis();
			button = GetButton();
		}

		// A changed ID covers cancel, disable and remove alike, and all of them raise
		// OnDialogCanceled.
		if (inCoroutineID != m_CoroutineID)
		{
			if (OnDialogCanceled != null)
				OnDialogCanceled();

			yield break;
		}

		if (OnAxisChanged != null)
			OnAxisChanged(axis ?? button);
	}

	/// <summary>
	/// Gets the axis that's been pressed.
	/// </summary>
	/// <returns>The axis we detected.</returns>
	private string GetAxis()
	{
		m_AxisMap.Clear();

		// Checks half-axes 1 to 10 in both signs; only values over 0.1 are kept, so a resting
		// stick is ignored.
		for (int i = 1; i <= 10; ++i)
		{
			string key = "JA" + i + "+";
			CheckAxisAndAdd(m_AxisMap, key);

			key = "JA" + i + "-";
			CheckAxisAndAdd(m_AxisMap, key);
		}

		return FindBiggest(m_AxisMap);
	}
	
	/// <summary>
	/// Checks if our axis have value.
	/// </summary>
	/// <remarks>
	/// Adds the axis to our map if it has value.
	/// </remarks>
	/// <param name="inMap">Reference to our dictionary.</param>
	/// <param name="axis">Axis we should check.</param>
	private void CheckAxisAndAdd(Dictionary<string, float> inMap, string axis)
	{
		float value = Input.GetAxisRaw(axis);
		if (value > 0.1f)
			inMap.Add(axis, value);
	}

	/// <summary>
	/// Gets the button that's been pressed.
	/// </summary>
	/// <returns>The button we detected.</returns>
	private string GetButton()
	{
		m_AxisMap.Clear();

		// Buttons 0 to 16 are scanned; higher ones cannot be bound here.
		for (int i = 0; i <= 16; ++i)
		{
			string key = "JB" + i;
			float value = Input.GetAxisRaw(key);
			value = Mathf.Abs(value);
			if (value > 0.1f)
				m_AxisMap.Add(key, value);
		}

		return FindBiggest(m_AxisMap);
	}

	/// <summary>
	/// Finds the biggest in half-axis map.
	/// </summary>
	/// <remarks>
	/// 1. Iterates over the map, comparing if it's bigger from what we had before.
	/// 2. Only looks for positive numbers.
	/// </remarks>
	/// <param name="inAxisMap">In axis map.</param>
	/// <returns>The largest axis.</returns>
	private string FindBiggest(Dictionary<string, float> inAxisMap)
	{
		string	biggest_key		= null;
		// Starts at the lowest float so any kept entry wins; an empty map gives null, meaning
		// nothing pressed.
		float	biggest_value	= float.MinValue;

		foreach (KeyValuePair<string, float> pair in inAxisMap)
		{
			if (pair.Value > biggest_value)
			{
				biggest_value = pair.Value;
				biggest_key = pair.Key;
			}
		}

		return biggest_key;
	}

	/// <summary>
	/// Raises the cancel button pressed event.
	/// </summary>
	/// <remarks>
	/// Interlocks the current coroutine so it will
	/// notify back to our user.
	/// </remarks>
	/// <param name="inSource">The sender of these events.</param>
	private void OnCancelButtonPressed(GameObject inSource)
	{
		++m_CoroutineID;
	}

	/// <summary>
	/// Removes the axis.
	/// </summary>
	/// <remarks>
	/// 0. Send a message with a null text.
	/// 1. Interlocks the coroutine.
	/// </remarks>
	/// <param name="inSource">Sender of events.</param>
	private void OnRemoveButtonPressed(GameObject inSource)
	{
		// The null binding is sent first, then the ID bump makes the running monitor also raise
		// OnDialogCanceled.
		if (OnAxisChanged != null)
			OnAxisChanged(null);

		++m_CoroutineID;
	}
} // class JoystickUserReMappingDialog
