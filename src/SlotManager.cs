using UnityEngine;

/// <summary>
/// The game's save store.
/// </summary>
public static class SlotManager
{
	/// <summary>
	/// Synchronizes the saved game with cloud save.
	/// </summary>
	public static void HandleCloudSynchronization()
	{
		Debug.Log("Cloud synchronization");
		CloudSave.Synchronize();
	}
}
