/*
 * Checks start-up. Creating the cloud watcher twice leaves one live watcher, which turns an
 * outside cloud change into one sync, and destroying it stops further syncs. Program.Main boots
 * through sign-in, Facebook setup and one sync to the main menu. Each test starts from a reset
 * engine, a cleared sign-in flag and no watcher.
 */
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
	public void CloudWatcherIsReplacedAndDestroyed()
	{
		CloudWatcher.CreateInstance();
		EngineLoop.Step(0.01f);
		// Kept so the second CreateInstance can be shown to have removed it. The check uses ==
		// because the C# reference stays non-null, so Assert.Null could not see the object gone.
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
	public void TheStartBootsSigningInPrecachingSyncingAndLoadingTheLevel()
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		int code = Program.Main();
		Console.SetOut(console);
		Assert.Equal(0, code);
		Assert.Contains("Loading level additively: MenuStart", log.ToString());
		// EndsWith expects the main-menu load to be the last line Main writes.
		Assert.EndsWith("Loaded level: MAIN_MENU" + Environment.NewLine, log.ToString());
		Assert.True(SocialPlatform.IsActive);
		Assert.True(SocialPlatform.IsAuthenticated);
		Assert.True(Facebook.IsInitialized);
		Assert.Equal(1, CloudSave.SyncCount);
		Assert.True(GoogleReconnector.m_WasSignedIn);
		Assert.Null(GameObject.Find("Initializer"));
		Assert.NotNull(GameObject.Find("!_CloudWatcher_!").GetComponent<CloudWatcher>());

		CloudSave.ChangeFromElsewhere();
		Assert.Equal(2, CloudSave.SyncCount);
	}
}
