using UnityEngine;

/// <summary>
/// A marker in the level on the way to an objective: the objective-helper button points the player
/// at the valid ones.
/// </summary>
public class ObjectiveHelper : MonoBehaviour
{
	/// <summary>
	/// The objective this marker belongs to.
	/// </summary>
	public ObjectiveDefs.ObjectivesAll m_ObjectiveID;
}
