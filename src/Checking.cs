using UnityEngine;

/// <summary>
/// Checks of a component's set-up in the scene.
/// </summary>
public static class Checking
{
	/// <summary>
	/// Logs an error when a reference that the scene must set is missing.
	/// </summary>
	public static void NullCheck(Object inObject, string inName, Object inOwner)
	{
		if (inObject == null)
			Debug.LogError(inName + " is not set on " + (inOwner != null ? inOwner.name : "(none)"));
	}
}
