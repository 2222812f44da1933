using UnityEngine;

/// <summary>
/// Helpers shared by the game's scripts.
/// </summary>
public static class Common
{
	/// <summary>
	/// Finds the object named inName under inRoot: among its children, or anywhere below when
	/// inRecursive; inactive objects only when inIncludeInactive. Null when there is none.
	/// </summary>
	public static GameObject FindGameObjectIn(GameObject inRoot, string inName, bool inIncludeInactive, bool inRecursive)
	{
		for (int i = 0; i < inRoot.transform.childCount; ++i)
		{
			GameObject child = inRoot.transform.GetChild(i).gameObject;
			if (!inIncludeInactive && !child.activeSelf)
				continue;
			if (child.name == inName)
				return child;
			if (inRecursive)
			{
				GameObject found = FindGameObjectIn(child, inName, inIncludeInactive, inRecursive);
				if (found != null)
					return found;
			}
		}
		return null;
	}
}
