/*
 * Keeps one persistent, hidden GameObject whose component hooks
 * SlotManager.HandleCloudSynchronization to CloudSave.OnDataChanged from its Start until it is
 * destroyed. CreateInstance tears down any previous instance first, so a new watcher replaces the
 * old one.
 */
using UnityEngine;

public class CloudWatcher : MonoBehaviour
{
	private static CloudWatcher m_THIS = null;
	
	public static void CreateInstance()
	{
		DestroyInstance();
		
		GameObject go = new GameObject("!_CloudWatcher_!");
		// Survives scene loads, which matters because Initializer warps to another level right
		// after creating it.
		DontDestroyOnLoad(go);
		
		m_THIS = go.AddComponent<CloudWatcher>();
	}
	
	public static void DestroyInstance()
	{
		if (m_THIS != null)
		{
			// Destroy is deferred to the end of the frame, so the handler is detached now;
			// OnDestroy detaches it again, and removing a handler that is not attached does
			// nothing.
			m_THIS.UnregisterAll();
			
			Destroy(m_THIS.gameObject);
			m_THIS = null;
		}
	}
	
	private void Start()
	{
		RegisterAll();
	}
	
	private void OnDestroy()
	{
		UnregisterAll();
	}
	
	public void RegisterAll()
	{
		CloudSave.OnDataChanged += SlotManager.HandleCloudSynchronization;
	}
	
	public void UnregisterAll()
	{
		CloudSave.OnDataChanged -= SlotManager.HandleCloudSynchronization;
	}
}
