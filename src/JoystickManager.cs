/*
 * Translates game actions into Unity input axis names and tracks whether a pad is attached. Awake
 * loads the saved mapping, or the fallback table if none is saved. The Start coroutine then polls
 * Input.GetJoystickNames. When a pad appears, its name picks a built-in table, a saved mapping
 * still overrides that table, and the static events announce the change. SaveMapping and
 * ResetToDefaults change the stored mapping, then force a disconnect and a fresh detection so
 * listeners rebuild. All state is static and shared by every caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Global class that manages joystick input
/// </summary>
public class JoystickManager : MonoBehaviour
{
	// our custom joystick mapping
	private static string[] m_JoystickMapping = null;
	private static bool m_IsJoystickConnected = false;
	private static readonly string KEY_JOYSTICK_MAPPING = "KEY_JOYSTICK_MAPPING";
	/// <summary>
	/// Name of the pad that was in the first slot when it connected. Each poll compares against it
	/// to notice that the pad left or was swapped.
	/// </summary>
	private static string m_JoystickName = string.Empty;

	public delegate void OnJoystickConnectedDelegate(string inName);
	public static event OnJoystickConnectedDelegate OnJoystickConnected;

	public delegate void OnJoystickDisconnectedDelegate();
	public static event OnJoystickDisconnectedDelegate OnJoystickDisconnected;

	public delegate void OnJoystickMappingChangedDelegate();
	public static event OnJoystickMappingChangedDelegate OnJoystickMappingChanged;

	public static float GetAxis(JoystickMapping.Axes inAxis)
	{
		string name = GetAxisName(inAxis);
		// An action with an empty entry, such as index 7 in every built-in table, reads as 0
		// instead of asking Input for an axis with no name.
		if (name.Length == 0) return 0;
		return Input.GetAxis(name);
	}

	public static float GetAxisRaw(JoystickMapping.Axes inAxis)
	{
		string name = GetAxisName(inAxis);
		if (name.Length == 0) return 0;
		return Input.GetAxisRaw(name);
	}

	public static void SaveMapping(string[] inMapping)
	{
		// LoadMapping returns the stored array on the next detection, and ForceRefreshMapping
		// re-runs detection so the new mapping takes effect at once.
		SlotManager.SaveLocal<string[]>(KEY_JOYSTICK_MAPPING, inMapping);
		ForceRefreshMapping();
	}

	public static void ResetToDefaults()
	{
		SlotManager.DeleteKeyLocal(KEY_JOYSTICK_MAPPING);
		ForceRefreshMapping();
	}

	private static string[] LoadMapping(string[] inDefault)
	{
		string[] mapping = SlotManager.LoadLocal<string[]>(KEY_JOYSTICK_MAPPING);
		// A saved mapping wins over inDefault whatever pad is connected; only a missing key falls
		// back.
		return (mapping != null)
			? mapping
			: inDefault;
	}

	public static string[] GetActualMapping()
	{
		return (m_JoystickMapping != null)
			? m_JoystickMapping
			: JoystickMapping.FALLBACK_JOYSTICK_MAPPING;
	}

	public static bool IsJoystickConnected()
	{
		// Both must hold; the mapping is null only until Awake loads it, and a null one would make
		// GetAxisName return empty for every action.
		return m_IsJoystickConnected && (m_JoystickMapping != null);
	}

	public static string GetJoystickName()
	{
		if ( m_IsJoystickConnected == false)
			return "Not Connected";

		string[] joystick_names = Input.GetJoystickNames();
		if (joystick_names == null || joystick_names.Length == 0)
			return "Not Connected";

		string name = joystick_names[0];
		if (name == null || name.Length == 0)
			return "Unknown Joystick";

		return name;
	}

	private static string GetAxisName(JoystickMapping.Axes inAxis)
	{
		if (m_JoystickMapping != null)
			return m_JoystickMapping[(int)inAxis];

		return string.Empty;
	}

	private void Awake()
	{
		DontDestroyOnLoad(gameObject);
		InitializeMapping();
	}

	private IEnumerator Start()
	{
		yield return new WaitForSeconds(0.5f);
		float next_check = 0f;

		while (enabled)
		{
			// This uses unscaled real time, so checks keep running while game time is paused.
			// Because next_check starts at 0, the first pass detects at once; later checks are at
			// least 5 seconds apart and may come up to 30 frames later.
			if (Time.realtimeSinceStartup > next_check)
			{
				DetectJoystick();
				next_check = Time.realtimeSinceStartup + 5f;
			}

			// wait for thirty frames before checking the time again.
			for (int i = 0; i < 30; ++i)
				yield return null;
		}
	}

	private static void DetectJoystick()
	{
		string[] joystick_names = Input.GetJoystickNames();

		int num_of_joysticks = joystick_names.Length;

		// Only the first reported pad is tracked; further pads are ignored. An empty name is the
		// slot of an unplugged pad.
		if (m_IsJoystickConnected == false && num_of_joysticks > 0 && joystick_names[0] != string.Empty)
		{
			m_IsJoystickConnected = true;
			m_JoystickName = joystick_names[0];
			string[] base_mapping = GetMapping(m_JoystickName);
			m_JoystickMapping = LoadMapping(base_mapping);

			if (OnJoystickMappingChanged != null)
				OnJoystickMappingChanged();

			if (OnJoystickConnected != null)
				OnJoystickConnected(m_JoystickName);

		}
		else if (m_IsJoystickConnected == true)
		{
			// Losing slot 0, or seeing a different name there, counts as a disconnect. A new pad
			// in that slot is picked up by the connect branch on the next poll, about 5 seconds
			// later.
			if (num_of_joysticks == 0 || m_JoystickName != joystick_names[0])
			{
				m_JoystickName = string.Empty;
				m_IsJoystickConnected = false;

				InitializeMapping();

				if (OnJoystickDisconnected != null)
					OnJoystickDisconnected();
			}
		}
	}

	private static string[] GetMapping(string inJoystickName)
	{
		string name = inJoystickName.ToLower();
		foreach (KeyValuePair<string, string[]> pair in JoystickMapping.JOYSTICK_MAP)
		{
			// This is a case-insensitive substring match. The first key found in dictionary
			// enumeration order wins, otherwise the fallback table is used.
			if (name.Contains(pair.Key.ToLower()))
				return pair.Value;
		}
		return JoystickMapping.FALLBACK_JOYSTICK_MAPPING;
	}

	private static void ForceRefreshMapping()
	{
		if (m_IsJoystickConnected)
		{
			if (OnJoystickDisconnected != null)
				OnJoystickDisconnected();
		}
		// Clearing the flag sends the following DetectJoystick down its connect branch, which
		// reloads and re-announces both the mapping and the pad.
		m_IsJoystickConnected = false;
		InitializeMapping();
		DetectJoystick();
	}

	private static void InitializeMapping()
	{
		m_JoystickMapping = LoadMapping(JoystickMapping.FALLBACK_JOYSTICK_MAPPING);

		if (OnJoystickMappingChanged != null)
			OnJoystickMappingChanged();
	}
}
