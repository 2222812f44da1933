// The start: plays the engine's part for the boot scene. It creates the scene's one object with the
// Initializer on it, runs frames until the level load happens (or 60 s pass), and prints the log
// and the level that was loaded.
using System;
using UnityEngine;

public static class Program
{
	public static int Main()
	{
		EngineLoop.Reset();
		GameObject boot = new GameObject("Initializer");
		boot.SetActive(false);
		Initializer initializer = boot.AddComponent<Initializer>();
		initializer.m_LevelToPrecache = LevelLoaderData.Levels.MenuStart;
		initializer.m_LevelToLoad = LevelLoaderData.Levels.MAIN_MENU;
		boot.SetActive(true);

		for (int frame = 0; frame < 60 * 60 && string.IsNullOrEmpty(Application.loadedLevelName); frame++)
			EngineLoop.Step(1f / 60f);
		EngineLoop.Step(1f / 60f);

		Console.WriteLine("Loaded level: " + (string.IsNullOrEmpty(Application.loadedLevelName) ? "(none)" : Application.loadedLevelName));
		return string.IsNullOrEmpty(Application.loadedLevelName) ? 1 : 0;
	}
}
