/*
 * Bootstraps the game: Awake drops any leftover cloud watcher and, a frame later, sets up the
 * social platform and starts sign-in, level loading and Facebook coroutines. Loading precaches one
 * level additively, waits for the start flag or a 30 second deadline, syncs cloud saves if the
 * flag is set, then creates the cloud watcher, records the sign-in result and warps to the target
 * level.
 */
using UnityEngine;
using System.Collections;
using ManagedSteam.SteamTypes;
using ManagedSteam;
using ManagedSteam.Collections;
using ManagedSteam.CallbackStructures;
using ManagedSteam.CallbackEnums;
using Steamworks;

public class Initializer : MonoBehaviour
{
	public LevelLoaderData.Levels m_LevelToPrecache;
	
	public LevelLoaderData.Levels m_LevelToLoad;
	
	private bool m_FinishedStarting = false;
	
	private float m_EndTime;
	
	private void Awake()
	{
		DestroyCloudWatcher();
		StartCoroutine(StartInitialize());
	}
	
	private IEnumerator StartInitialize()
	{
		yield return null;
		GameCenterManager.CreateSocialPlatform();		
		
		// HandleStart runs up to its first yield inside this call, so m_FinishedStarting is
		// already true when HandleLoading starts.
		StartCoroutine(HandleStart());
		StartCoroutine(HandleLoading());
		StartCoroutine(HandleFaceBook());
	}
	
	private void OnDestroy()
	{
		UnregisterAll();
	}
	
	private static IEnumerator HandleFaceBook()
	{
		yield return new WaitForSeconds(0.3f);
		
		FaceBookWrapper.Init(null, null);
	}
	
	private IEnumerator HandleLoading()
	{
		Application.LoadLevelAdditiveAsync( m_LevelToPrecache.ToString() );
		SetTimeout(30.0f);
		// Polls once per frame until the start flag is set or Time.time passes the deadline set
		// just above.
		while (!m_FinishedStarting && Time.time < m_EndTime)
			yield return null;
		
		if (m_FinishedStarting)
		{
			yield return new WaitForSeconds(0.5f);
			SlotManager.HandleCloudSynchronization();
		}
		
		// The watcher subscribes only in its own Start, so the handler is hooked after the manual
		// sync above has already run.
		CreateCloudWatcher();
		
		GoogleReconnector.m_WasSignedIn = m_FinishedStarting;
		
		LoadLevel();
	}
	
	private void LoadLevel()
	{
		LevelLoader.WarpInstant(m_LevelToLoad, false);
	}
	
	private void CreateCloudWatcher()
	{
		CloudWatcher.CreateInstance();
	}
	
	private void DestroyCloudWatcher()
	{
		CloudWatcher.DestroyInstance();
	}
	
	private void Authenticate()
	{
		GameCenterManager.Initialize();
		SetTimeout(30);
	}
	
	private void SetTimeout(float inTimeout)
	{
		m_EndTime = Time.time + inTimeout;
	}
	
	private IEnumerator HandleStart()
	{
		Authenticate();
		
		m_FinishedStarting = true;
		yield break;
	}
	
	private void UnregisterAll()
	{
	}
}
