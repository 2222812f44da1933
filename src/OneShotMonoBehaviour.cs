using UnityEngine;

/// <summary>
/// A component that does one thing when it is told to (by a uScript node or a trigger).
/// </summary>
public abstract class OneShotMonoBehaviour : MonoBehaviour
{
	public abstract void DoOneShot();
}
