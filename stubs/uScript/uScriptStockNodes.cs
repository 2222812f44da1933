// Stand-in for the uScript visual-scripting runtime: the stock nodes that the level graphs use.
using System;
using UnityEngine;

/// <summary>Fires AfterDelay once the duration has passed, at once for none; the graph drives it with
/// DrivenDelay each frame.</summary>
public class uScriptAct_Delay : uScriptLogic
{
	private float m_TimeLeft;
	private bool m_AfterDelay;

	public bool AfterDelay { get { return m_AfterDelay; } }

	public void In(float Duration)
	{
		m_TimeLeft = Duration;
		m_AfterDelay = Duration <= 0f;
	}

	/// <summary>True while the delay counts and on the frame it fires; false after.</summary>
	public bool DrivenDelay()
	{
		m_AfterDelay = false;
		if (m_TimeLeft <= 0f)
			return false;
		m_TimeLeft -= Time.deltaTime;
		m_AfterDelay = m_TimeLeft <= 0f;
		return true;
	}
}

/// <summary>Switches the target objects on, off or over; DeactivateChildren also switches their children.</summary>
public class uScriptAct_ToggleGameObject : uScriptLogic
{
	public event EventHandler OnOut;
	public event EventHandler OffOut;
	public event EventHandler ToggleOut;

	public bool Out { get { return true; } }

	public void TurnOn(GameObject[] Target, bool DeactivateChildren)
	{
		Set(Target, DeactivateChildren, go => true);
		if (OnOut != null)
			OnOut(this, new EventArgs());
	}

	public void TurnOff(GameObject[] Target, bool DeactivateChildren)
	{
		Set(Target, DeactivateChildren, go => false);
		if (OffOut != null)
			OffOut(this, new EventArgs());
	}

	public void Toggle(GameObject[] Target, bool DeactivateChildren)
	{
		Set(Target, DeactivateChildren, go => !go.activeSelf);
		if (ToggleOut != null)
			ToggleOut(this, new EventArgs());
	}

	private static void Set(GameObject[] inTargets, bool inChildren, Func<GameObject, bool> inState)
	{
		foreach (GameObject go in inTargets)
		{
			if (go == null)
				continue;
			bool state = inState(go);
			if (inChildren)
				foreach (Transform child in go.transform)
					child.gameObject.SetActive(state);
			go.SetActive(state);
		}
	}
}

public class uScriptCon_CompareBool : uScriptLogic
{
	public bool True { get; private set; }

	public bool False { get; private set; }

	public void In(bool Bool)
	{
		True = Bool;
		False = !Bool;
	}
}

public class uScriptAct_SetBool : uScriptLogic
{
	public bool Out { get { return true; } }

	public void True(out bool Target) { Target = true; }

	public void False(out bool Target) { Target = false; }
}

public class uScriptAct_GetPositionAndRotation : uScriptLogic
{
	public bool Out { get { return true; } }

	public void In(GameObject Target, bool GetLocal, out Vector3 Position, out Quaternion Rotation, out Vector3 EulerAngles, out Vector3 Forward, out Vector3 Up, out Vector3 Right)
	{
		Transform t = Target.transform;
		Position = GetLocal ? t.localPosition : t.position;
		Rotation = GetLocal ? t.localRotation : t.rotation;
		EulerAngles = Rotation.eulerAngles;
		Forward = t.forward;
		Up = t.up;
		Right = t.right;
	}
}

public class uScriptAct_SetGameObjectPosition : uScriptLogic
{
	public bool Out { get { return true; } }

	public void In(GameObject[] Target, Vector3 Position, bool AsOffset)
	{
		foreach (GameObject go in Target)
			if (go != null)
				go.transform.position = AsOffset ? go.transform.position + Position : Position;
	}
}
