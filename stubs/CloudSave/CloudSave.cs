// Stand-in for the cloud-save service: a service, not rebuilt. It counts the synchronisations asked
// of it, and its host (a test) tells it when the cloud data were changed from another device.
using System;

public static class CloudSave
{
	public static event Action OnDataChanged;

	public static int SyncCount { get; private set; }

	static CloudSave() { UnityEngine.EngineLoop.OnReset(Reset); }

	public static void Synchronize()
	{
		SyncCount++;
	}

	/// <summary>Host control: the cloud data were changed elsewhere.</summary>
	public static void ChangeFromElsewhere()
	{
		if (OnDataChanged != null)
			OnDataChanged();
	}

	private static void Reset()
	{
		SyncCount = 0;
		OnDataChanged = null;
	}
}
