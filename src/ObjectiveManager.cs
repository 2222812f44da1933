using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The state of the objectives, and their valid helpers: the markers that the objective-helper
/// button points the player at.
/// </summary>
public static class ObjectiveManager
{
	public enum ObjectiveState
	{
		InProgress,
		Finished,
	}

	public delegate void OnObjectiveHelperChangedDelegate();

	/// <summary>
	/// Raised when the valid objective helpers change.
	/// </summary>
	public static event OnObjectiveHelperChangedDelegate OnObjectiveHelperChanged;

	/// <summary>
	/// The objectives in progress, the latest last.
	/// </summary>
	private static List<int> m_InProgress = new List<int>();
	/// <summary>
	/// The valid helpers of each objective.
	/// </summary>
	private static Dictionary<int, List<ObjectiveHelper>> m_ValidHelpers = new Dictionary<int, List<ObjectiveHelper>>();

	/// <summary>
	/// Sets an objective's state; a finished objective loses its helpers.
	/// </summary>
	public static void SetObjectiveState(int inObjectiveID, ObjectiveState inState)
	{
		m_InProgress.Remove(inObjectiveID);
		if (inState == ObjectiveState.InProgress)
			m_InProgress.Add(inObjectiveID);
		else if (m_ValidHelpers.Remove(inObjectiveID) && OnObjectiveHelperChanged != null)
			OnObjectiveHelperChanged();
	}

	/// <summary>
	/// Makes the objective's first helper in the level its valid one.
	/// </summary>
	public static void ActiveFirstHelper(int inObjectiveID)
	{
		foreach (ObjectiveHelper helper in Object.FindObjectsOfType(typeof(ObjectiveHelper)))
		{
			if ((int)helper.m_ObjectiveID != inObjectiveID)
				continue;

			m_ValidHelpers[inObjectiveID] = new List<ObjectiveHelper> { helper };
			if (OnObjectiveHelperChanged != null)
				OnObjectiveHelperChanged();
			return;
		}
	}

	/// <summary>
	/// The valid helpers of the latest objective in progress that has any, or null when none has.
	/// </summary>
	public static List<ObjectiveHelper> GetMostValidObjectiveHelpers()
	{
		for (int i = m_InProgress.Count - 1; i >= 0; --i)
		{
			List<ObjectiveHelper> helpers;
			// helpers of a level that is gone no longer count
			if (m_ValidHelpers.TryGetValue(m_InProgress[i], out helpers) && helpers.Exists(h => h != null))
				return helpers;
		}
		return null;
	}
}
