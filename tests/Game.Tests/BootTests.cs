using System;
using System.IO;
using UnityEngine;
using Xunit;

public class BootTests
{
	public BootTests()
	{
		EngineLoop.Reset();
		GoogleReconnector.m_WasSignedIn = false;
		CloudWatcher.DestroyInstance();
		EngineLoop.Step(0.01f);
	}

	[Fact]
	public void BootSignsInPrecachesSyncsAndLoadsTheLevel()
	{
		GameObject boot = new GameObject("Initializer");
		boot.SetActive(false);
		Initializer initializer = boot.AddComponent<Initializer>();
		initializer.m_LevelToPrecache = LevelLoaderData.Levels.MenuStart;
		initializer.m_LevelToLoad = LevelLoaderData.Levels.MAIN_MENU;
		boot.SetActive(true);

		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		EngineLoop.Step(0.1f);
		Console.SetOut(console);
		Assert.Contains("Loading level additively: MenuStart", log.ToString());
		Assert.True(SocialPlatform.IsActive);
		Assert.True(SocialPlatform.IsAuthenticated);
		Assert.False(Facebook.IsInitialized);
		EngineLoop.Step(0.1f);
		EngineLoop.Step(0.1f);
		Assert.False(Facebook.IsInitialized);
		EngineLoop.Step(0.15f);
		Assert.True(Facebook.IsInitialized);
		Assert.Equal(0, CloudSave.SyncCount);
		Assert.Equal(string.Empty, Application.loadedLevelName);

		EngineLoop.Run(0.5f);
		Assert.Equal(1, CloudSave.SyncCount);
		Assert.True(GoogleReconnector.m_WasSignedIn);
		Assert.Equal("MAIN_MENU", Application.loadedLevelName);
		EngineLoop.Step(0.01f);
		Assert.True(boot == null);
		GameObject watcher = GameObject.Find("!_CloudWatcher_!");
		Assert.NotNull(watcher);
		Assert.NotNull(watcher.GetComponent<CloudWatcher>());

		CloudSave.ChangeFromElsewhere();
		Assert.Equal(2, CloudSave.SyncCount);
	}

	[Fact]
	public void CloudWatcherIsReplacedAndDestroyed()
	{
		CloudWatcher.CreateInstance();
		EngineLoop.Step(0.01f);
		GameObject first = GameObject.Find("!_CloudWatcher_!");
		CloudWatcher.CreateInstance();
		EngineLoop.Step(0.01f);
		Assert.True(first == null);
		Assert.Single(GameObject.FindObjectsOfType(typeof(CloudWatcher)));
		CloudSave.ChangeFromElsewhere();
		Assert.Equal(1, CloudSave.SyncCount);

		CloudWatcher.DestroyInstance();
		EngineLoop.Step(0.01f);
		Assert.Null(GameObject.Find("!_CloudWatcher_!"));
		CloudSave.ChangeFromElsewhere();
		Assert.Equal(1, CloudSave.SyncCount);
	}

	[Fact]
	public void TheStartPrintsTheBootLogAndTheLoadedLevel()
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		int code = Program.Main();
		Console.SetOut(console);
		Assert.Equal(0, code);
		Assert.Contains("Cloud synchronization", log.ToString());
		Assert.EndsWith("Loaded level: MAIN_MENU" + Environment.NewLine, log.ToString());
	}
}
