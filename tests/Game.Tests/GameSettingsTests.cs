/*
 * Tests GameSettings against a HUD hierarchy built by hand. It covers saved defaults, quality and
 * GUI settings applied to the scene at start, and a save and reload round trip under a
 * comma-decimal culture. It also covers restoring the GUI defaults and re-reading the layout after
 * the screen size changes. Each test resets the engine loop and the controllers and clears
 * FreePad, so a saved default has to set it again.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class GameSettingsTests
{
	/// <summary>
	/// Filled by StartHUD, so the tests can read anchor offsets and widget scales after the
	/// settings are applied.
	/// </summary>
	private UIAnchor m_Left, m_Right;
	private UIWidget m_Pad, m_Fire;

	public GameSettingsTests()
	{
		EngineLoop.Reset();
		ControllerManager.FreePad = false;
		ControllerManager.ResetControllers();
	}

	/// <summary>
	/// Every child starts at local scale (2, 2, 1), so a test can tell when the settings rewrote a
	/// scale. For example, BottomRight ends at (1, 1, 1).
	/// </summary>
	private T Child<T>(Transform inParent, string inName) where T : Component
	{
		GameObject go = new GameObject(inName);
		go.transform.parent = inParent;
		go.transform.localScale = new Vector3(2f, 2f, 1f);
		return go.AddComponent<T>();
	}

	/// <summary>The HUD scene: its anchors and widgets, then the GameSettings component.</summary>
	private GameObject StartHUD()
	{
		// Builds the chain !GameHUD/UI Root (2D)/UICamera/Anchor by parenting each new object to
		// the one before. This is the path later handed to ForceReadSettingsFor.
		Transform parent = null;
		foreach (string name in new[] { "!GameHUD", "UI Root (2D)", "UICamera", "Anchor" })
		{
			Transform t = new GameObject(name).transform;
			t.parent = parent;
			parent = t;
		}
		m_Left = Child<UIAnchor>(parent, "BottomLeft");
		m_Right = Child<UIAnchor>(parent, "BottomRight");
		m_Pad = Child<UIWidget>(m_Left.transform, "MovePad");
		m_Fire = Child<UIWidget>(m_Right.transform, "FireButton");
		// GameSettings is added only after the anchors and widgets exist. The tests check applied
		// values straight after StartHUD, with no engine step, so they expect the settings to
		// reach objects that already exist.
		GameObject settings = new GameObject("GameSettings");
		settings.AddComponent<GameSettings>();
		return settings;
	}

	[Fact]
	public void StartUpLayersFilesAndSavedSettingsAndAppliesThem()
	{
		// Saved before StartHUD, so the new GameSettings can read them when it starts.
		SlotManager.SaveLocal("KEY_DEFAULTSSETTINGS", new GameSettings.Settings.Defaults { m_FreeMovePad = true, m_AimSensitivity = 0.5f });
		SlotManager.SaveLocal("KEY_QUALITYSETTINGS", new GameSettings.Settings.Quality { m_Framerate = 15, m_VisualLOD = 1 });
		GameSettings.Settings.GUI gui = new GameSettings.Settings.GUI();
		gui.m_Anchors.Add(new GameSettings.Settings.GUI.Anchor { m_Name = "/BottomRight", m_RelativePosition = "-0.2, 0.3", m_RelativeScale = "3, 3" });
		// The lower-case /bottomleft still moves m_Left to (0.1, 0.2), so the test expects anchor
		// names to match without regard to case.
		gui.m_Anchors.Add(new GameSettings.Settings.GUI.Anchor { m_Name = "/bottomleft", m_RelativePosition = "0.1, 0.2" });
		gui.m_Widgets.Add(new GameSettings.Settings.GUI.Widget { m_Name = "/BottomRight/FireButton", m_RelativeScale = "3, 3" });
		SlotManager.SaveLocal("KEY_GUISETTINGS", gui);

		StartHUD();

		Assert.True(GameSettings.IsValid);
		// The saved framerate of 15 is not what ends up in the game: 60 is expected.
		Assert.Equal(60, Application.targetFrameRate);
		Assert.Equal(600, Shader.globalMaximumLOD);
		Assert.Equal(LODDefs.LOD.LOW, LODManager.CurrentGraphicLOD);
		Assert.Equal(LODDefs.LOD.HIGH, LODManager.CurrentEffectLOD);
		Assert.Equal(new Vector2(0.1f, 0.2f), m_Left.relativeOffset);
		Assert.Equal(new Vector2(-0.2f, 0.3f), m_Right.relativeOffset);
		// The scale of 3, 3 saved for BottomRight and for FireButton does not end on their
		// transforms. The fire button comes out at 2.5, the same as the pad, which has no saved
		// entry.
		Assert.Equal(new Vector3(1f, 1f, 1f), m_Right.transform.localScale);
		Assert.Equal(new Vector3(2.5f, 2.5f, 1f), m_Pad.transform.localScale);
		Assert.Equal(new Vector3(2.5f, 2.5f, 1f), m_Fire.transform.localScale);
		Assert.Equal(0.5f, GameSettings.Defaults.m_AimSensitivity);
		// m_FullVersion was never saved, so it keeps its default of false alongside the saved
		// fields.
		Assert.False(GameSettings.Defaults.m_FullVersion);
		Assert.True(ControllerManager.FreePad);
	}

	[Fact]
	public void SavedSettingsComeBackAndGUIDefaultsRestoreTheLayout()
	{
		// a comma decimal locale reads and writes the same numbers
		CultureInfo culture = CultureInfo.CurrentCulture;
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		try
		{
			SaveAndRestore();
		}
		finally
		{
			// Restored in finally, so a failing assertion does not leave the thread running under
			// de-DE.
			CultureInfo.CurrentCulture = culture;
		}
	}

	private void SaveAndRestore()
	{
		StartHUD();
		GameSettings.Defaults.m_InvertAim = true;
		// Needs an entry named exactly /BottomLeft. List.Find gives null when there is none, and
		// the assignment would then throw.
		GameSettings.GUI.m_Anchors.Find(a => a.m_Name == "/BottomLeft").m_RelativePosition = "0.3, 0.4";
		// Editing the list alone does not move the anchor; the offset changes only once the
		// settings are applied.
		GameSettings.ApplySettingsToGame();
		Assert.Equal(new Vector2(0.3f, 0.4f), m_Left.relativeOffset);
		GameSettings.SaveSettings();

		// Loading a level and stepping one frame removes the HUD, and GameSettings is expected to
		// be invalid until a new one starts.
		Application.LoadLevel("HUD");
		EngineLoop.Step(0.01f);
		Assert.False(GameSettings.IsValid);
		// A fresh HUD reads back both the saved invert-aim flag and the edited offset.
		StartHUD();
		Assert.True(GameSettings.Defaults.m_InvertAim);
		Assert.Equal(new Vector2(0.3f, 0.4f), m_Left.relativeOffset);

		// Only the layout is reset: the offset returns to 0.04 while the invert-aim default stays
		// true.
		GameSettings.RestoreGUIDefaults();
		Assert.Equal(new Vector2(0.04f, 0.04f), m_Left.relativeOffset);
		Assert.True(GameSettings.Defaults.m_InvertAim);
	}

	[Fact]
	public void ReadingAgainFollowsTheScreenSize()
	{
		StartHUD();
		Assert.False(GameSettings.IsHiResDisplay());
		Assert.False(GameSettings.IsLowResDisplay());

		// 1920 by 1080 counts as hi-res. After ReloadConfiguration the pad scale is 3 and the
		// anchor offset is 0.03.
		Screen.width = 1920;
		Screen.height = 1080;
		Assert.True(GameSettings.IsHiResDisplay());
		GameSettings.ReloadConfiguration();
		Assert.Equal(new Vector3(3f, 3f, 1f), m_Pad.transform.localScale);
		Assert.Equal(new Vector2(0.03f, 0.03f), m_Left.relativeOffset);

		// 800 by 480 counts as low-res. Re-reading through the Anchor path, which ends in a slash,
		// gives a pad scale of 1.6 and an offset of 0.05.
		Screen.width = 800;
		Screen.height = 480;
		Assert.True(GameSettings.IsLowResDisplay());
		GameSettings.ForceReadSettingsFor("/!GameHUD/UI Root (2D)/UICamera/Anchor/");
		Assert.Equal(new Vector3(1.6f, 1.6f, 1f), m_Pad.transform.localScale);
		Assert.Equal(new Vector2(0.05f, 0.05f), m_Left.relativeOffset);
	}
}
