/*
 * Tests the credits, congratulations, daily bonus, level summary, slider piece and swipe prompt
 * screens, each built in code and driven by EngineLoop frames, Input values and SendMessage calls.
 * Level loads are observed through Application.loadedLevelName, saved values through PlayerPrefs
 * and SlotManager, and opened pages and social dialogs through counters. Dispose empties the
 * static MenuConfig level lists because the summary test adds to them. The daily bonus tests write
 * the slot keys directly to set up each streak.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests : IDisposable
{
	/// <summary>
	/// Slot keys the daily bonus reads and writes: the last day played and the streak count.
	/// </summary>
	const string KEY_TIMESTAMP_LAST_PLAYED = "KEY_TIMESTAMP_LAST_PLAYED";
	const string KEY_BONUS_COUNT = "KEY_BONUS_COUNT";

	public MenuTests()
	{
		EngineLoop.Reset();
	}

	public void Dispose()
	{
		// Static lists; the summary test adds a level to two of them, which would change the
		// summary branches in later tests.
		MenuConfig.SurvivalLevels.Clear();
		MenuConfig.DailyLevels.Clear();
		MenuConfig.BiohazardLevels.Clear();
	}

	static GameObject Child(GameObject inParent, string inName)
	{
		GameObject go = new GameObject(inName);
		go.transform.parent = inParent.transform;
		return go;
	}

	/// <summary>
	/// anyKeyDown is set for exactly one frame, so each call is a single press.
	/// </summary>
	static void PressKey()
	{
		Input.anyKeyDown = true;
		EngineLoop.Step(1f / 60f);
		Input.anyKeyDown = false;
	}

	/// <summary>The credits scene: stretched root, the credits panel with its audio, scroll bar and scrolled panel of labels.</summary>
	static Credits BuildCredits()
	{
		GameObject root = new GameObject("UI Root");
		root.AddComponent<UIStretch>();
		GameObject go = Child(root, "Credits");
		// Inactive while its references are assigned, then activated once all are set.
		go.SetActive(false);
		go.AddComponent<UIPanel>();
		Credits credits = go.AddComponent<Credits>();
		credits.m_Audio = go.AddComponent<AudioSource>();
		Child(go, "ScrollBar").AddComponent<UIScrollBar>();
		GameObject scroll = Child(go, "Scroll");
		scroll.AddComponent<UIPanel>();
		credits.m_ScrollablePanel = scroll.AddComponent<UIDraggablePanel>();
		Child(scroll, "Line").AddComponent<UILabel>();
		// The widget that marks the end of the scrolled content; after the fade-in it is expected
		// at -Screen.height.
		credits.m_LastWidget = Child(scroll, "End").AddComponent<UIWidget>();
		go.SetActive(true);
		return credits;
	}

	[Fact]
	public void CreditsFadeInScrollToTheEndThenFadeOutAndLoadTheMenu()
	{
		Credits credits = BuildCredits();
		UIPanel panel = credits.GetComponent<UIPanel>();
		UIScrollBar bar = credits.GetComponentInChildren<UIScrollBar>();
		UIPanel scrolled = credits.m_ScrollablePanel.GetComponent<UIPanel>();

		// At 3.1 s the main panel is fully faded in and the scroll has not started.
		EngineLoop.Run(3.1f);
		Assert.Equal(1f, panel.alpha, 3);
		Assert.Equal(-Screen.height, credits.m_LastWidget.transform.localPosition.y);
		Assert.Equal(0f, bar.scrollValue);

		// the scroll starts after 1 s and the 6 s of the main panel: at 17 s it is half way
		EngineLoop.Run(13.9f);
		Assert.Equal(0f, panel.alpha, 3);
		Assert.Equal(0.5f, bar.scrollValue, 1);

		// At 28.2 s the scroll has reached the end, and the music and scrolled panel are faded
		// out, but no level is loaded yet; half a second later MenuStart is.
		EngineLoop.Run(11.2f);
		Assert.Equal(1f, bar.scrollValue);
		Assert.Equal(0f, credits.m_Audio.volume);
		Assert.Equal(0f, scrolled.alpha);
		Assert.Equal(string.Empty, Application.loadedLevelName);

		EngineLoop.Run(0.5f);
		Assert.Equal("MenuStart", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void CreditsSkipOnTwoKeyPressesWithinASecondOrTheMenuAxis(bool inMenuAxis)
	{
		BuildCredits();
		// Ten seconds in, so the credits are running before the skip.
		EngineLoop.Run(10f);

		// With the Menu axis held, a single PressKey follows. Without it, a press 1.6 s before the
		// next must not skip, and the pair 0.5 s apart does.
		if (inMenuAxis)
		{
			Input.SetAxis("Menu", 1f);
		}
		else
		{
			// a single press only records its time
			PressKey();
			EngineLoop.Run(1.6f);
			Assert.Equal(string.Empty, Application.loadedLevelName);
			PressKey();
			EngineLoop.Run(0.5f);
		}
		PressKey();

		// The skip is not instant: nothing is loaded 1.4 s after the last press, and MenuStart is
		// loaded by 1.6 s.
		EngineLoop.Run(1.4f);
		Assert.Equal(string.Empty, Application.loadedLevelName);
		EngineLoop.Run(0.2f);
		Assert.Equal("MenuStart", Application.loadedLevelName);
	}

	[Fact]
	public void CongratulationsUnlockNewGamePlusAndSaveThenContinueOrOpenFeedbackAndSupport()
	{
		GameObject go = new GameObject("Congratulations");
		go.AddComponent<Congratulations>();
		GameObject button = new GameObject("Button");
		// After one 0.1 s frame, New Game Plus is unlocked in PlayerPrefs and one cloud sync has
		// been made.
		EngineLoop.Step(0.1f);
		Assert.Equal(1, PlayerPrefs.GetInt("KEY_NEW_GAME_PLUS_AVAILABLE"));
		Assert.Equal(1, CloudSave.SyncCount);

		// Feedback and Support each open one URL, in that order.
		go.SendMessage("OnFeedbackClicked", button);
		go.SendMessage("OnSupportClicked", button);
		Assert.Equal(new[] { "mailto:feedback@studio.example", "http://www.studio.example/" }, Application.openedURLs);

		// Continue loads the level PZ_withZAnim1Start.
		go.SendMessage("OnContinueClicked", button);
		Assert.Equal("PZ_withZAnim1Start", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(-1, 0, 0.2f, 1)]	// never played
	[InlineData(1, 5, 1.0f, 5)]	// the fifth day stays the last
	[InlineData(2, 3, 0.2f, 1)]	// a missed day starts again at day 1
	public void DailyBonusStreakModifierAndWrite(int inDaysAgo, int inLastBonus, float inModifier, int inWrittenBonus)
	{
		if (inDaysAgo >= 0)
			SlotManager.SetStringLocal(KEY_TIMESTAMP_LAST_PLAYED, DateTime.Now.AddDays(-inDaysAgo).ToString());
		SlotManager.SetIntLocal(KEY_BONUS_COUNT, inLastBonus);
		Assert.Equal(inModifier, DailyBonus.GetBonusModifier());

		// Writing stores today's date, so the modifier drops to 0 and the bonus counts only once a
		// day.
		DailyBonus.WriteDailyBonus();
		Assert.Equal(inWrittenBonus, SlotManager.GetIntLocal(KEY_BONUS_COUNT, 0));
		Assert.Equal(DateTime.Now.Date, DateTime.Parse(SlotManager.GetStringLocal(KEY_TIMESTAMP_LAST_PLAYED, string.Empty)).Date);
		Assert.Equal(0f, DailyBonus.GetBonusModifier());
	}

	[Fact]
	public void FinishingALevelRecordsTheDayPlayedForTheDailyBonus()
	{
		// Played yesterday with a count of 2: the first warp to the menu raises it to 3, and a
		// second warp on the same day leaves it at 3.
		SlotManager.SetStringLocal(KEY_TIMESTAMP_LAST_PLAYED, DateTime.Now.AddDays(-1).ToString());
		SlotManager.SetIntLocal(KEY_BONUS_COUNT, 2);
		new uScriptAct_ChangeLevel().Warp(LevelLoaderData.Levels.MENU);
		Assert.Equal(3, SlotManager.GetIntLocal(KEY_BONUS_COUNT, 0));
		new uScriptAct_ChangeLevel().Warp(LevelLoaderData.Levels.MENU);
		Assert.Equal(3, SlotManager.GetIntLocal(KEY_BONUS_COUNT, 0));
	}

	static DailyBonus BuildDailyBonus()
	{
		GameObject go = new GameObject("DailyBonus");
		go.SetActive(false);
		// Both disabled at build; with a bonus due, the test expects the UIPanel enabled as soon
		// as the object activates.
		go.AddComponent<UIStretch>().enabled = false;
		go.AddComponent<UIPanel>().enabled = false;
		DailyBonus panel = go.AddComponent<DailyBonus>();
		// Five day slots, indices 0 to 4, each with a sprite and a day label.
		panel.m_DailySprites = new UISprite[5];
		panel.m_DailyDayTexts = new UILabel[5];
		for (int i = 0; i < 5; ++i)
		{
			panel.m_DailySprites[i] = Child(go, "Day" + i).AddComponent<UISprite>();
			panel.m_DailyDayTexts[i] = Child(go, "DayText" + i).AddComponent<UILabel>();
		}
		go.SetActive(true);
		return panel;
	}

	[Fact]
	public void DailyBonusPanelShowsAfterALoadWhenABonusIsDueMarksTodayAndContinueHidesIt()
	{
		// The flag plus yesterday's timestamp with a count of 1 make a bonus due on this load.
		DailyBonus.m_ShowPanelAfterLoad = true;
		SlotManager.SetStringLocal(KEY_TIMESTAMP_LAST_PLAYED, DateTime.Now.AddDays(-1).ToString());
		SlotManager.SetIntLocal(KEY_BONUS_COUNT, 1);
		DailyBonus panel = BuildDailyBonus();
		Assert.True(panel.GetComponent<UIPanel>().enabled);
		EngineLoop.Step(0.1f);

		Assert.True(panel.gameObject.activeSelf);
		// With a count of 1 before today, slot index 1 is lit and labelled "Today"; every other
		// slot is unlit and blank.
		for (int i = 0; i < 5; ++i)
		{
			Assert.Equal(i == 1, panel.m_DailySprites[i].enabled);
			Assert.Equal(i == 1 ? "Today" : string.Empty, panel.m_DailyDayTexts[i].text);
		}
		panel.gameObject.SendMessage("OnContinueButtonPressed", new GameObject("ContinueBtn"));
		Assert.False(panel.gameObject.activeSelf);

		// shown once: the next load does not show it again
		panel = BuildDailyBonus();
		EngineLoop.Step(0.1f);
		Assert.False(panel.gameObject.activeSelf);

		// no bonus due once played today
		DailyBonus.m_ShowPanelAfterLoad = true;
		// WriteDailyBonus stores today's date, so no bonus is due even with the flag set again.
		DailyBonus.WriteDailyBonus();
		panel = BuildDailyBonus();
		EngineLoop.Step(0.1f);
		Assert.False(panel.gameObject.activeSelf);
	}

	/// <summary>The summary screen in the finished level: one button, clicked as NGUI does.</summary>
	static GameObject ClickSummaryButton(string inName)
	{
		GameObject button = new GameObject(inName);
		button.AddComponent<SummarizationMenuBtnScript>();
		EngineLoop.Step(0.01f);
		UICamera.selectedObject = button;
		button.SendMessage("OnClick");
		return button;
	}

	[Fact]
	public void SummaryContinueGoesOnThroughTheShopOrToTheMenuRestartReloadsLeaderboardsOpen()
	{
		// Names are added in enum order; the restart check compares loadedLevel with (int)level.
		Application.levelNames.AddRange(Enum.GetNames(typeof(LevelLoaderData.Levels)));
		const LevelLoaderData.Levels level = LevelLoaderData.Levels.PZ_withZAnim1Start;

		// campaign: on through the shop menu, or to the main menu at the end
		LevelLoader.WarpInstant(level, true);
		// With MenuStart next, Continue loads MENU and keeps NextLevel; with MAIN_MENU next, it
		// loads MAIN_MENU.
		DataManager.NextLevel = LevelLoaderData.Levels.MenuStart;
		ClickSummaryButton("ContinueGameBtn");
		Assert.Equal("MENU", Application.loadedLevelName);
		Assert.Equal(LevelLoaderData.Levels.MenuStart, DataManager.NextLevel);
		LevelLoader.WarpInstant(level, true);
		DataManager.NextLevel = LevelLoaderData.Levels.MAIN_MENU;
		ClickSummaryButton("ContinueGameBtn");
		Assert.Equal("MAIN_MENU", Application.loadedLevelName);

		LevelLoader.WarpInstant(level, true);
		GameObject restart = ClickSummaryButton("RestartBtn");
		EngineLoop.Step(0.01f);
		// Restart reloads the same level and destroys the button; Unity's == null is true for a
		// destroyed object.
		Assert.True(restart == null);
		Assert.Equal("PZ_withZAnim1Start", Application.loadedLevelName);
		Assert.Equal((int)level, Application.loadedLevel);

		// Leaderboards opens achievements for a campaign level, the leaderboard once the level is
		// in SurvivalLevels, and achievements again once it is also in DailyLevels, so daily takes
		// precedence over survival.
		ClickSummaryButton("LeaderboardsBtn");
		Assert.Equal(1, SocialPlatform.AchievementsUIShown);
		MenuConfig.SurvivalLevels.Add(level);
		ClickSummaryButton("LeaderboardsBtn");
		Assert.Equal(1, SocialPlatform.LeaderboardUIShown);
		MenuConfig.DailyLevels.Add(level);
		ClickSummaryButton("LeaderboardsBtn");
		Assert.Equal(2, SocialPlatform.AchievementsUIShown);
		Assert.Equal(1, SocialPlatform.LeaderboardUIShown);

		// survival: back to the menu, to its survival page
		DataManager.NextLevel = LevelLoaderData.Levels.MAIN_MENU;
		// For a survival level, Continue with MAIN_MENU next goes to MENU instead.
		ClickSummaryButton("ContinueGameBtn");
		Assert.Equal("MENU", Application.loadedLevelName);
	}

	[Fact]
	public void SliderPieceShowsExactlyOneOfItsChildren()
	{
		GameObject go = new GameObject("Piece");
		GameObject empty = Child(go, "PieceEmpty");
		GameObject full = Child(go, "PieceFull");
		SliderPiece piece = go.AddComponent<SliderPiece>();

		// The children PieceFull and PieceEmpty are always set opposite to each other.
		piece.SetPieceActive(true);
		Assert.True(full.activeSelf);
		Assert.False(empty.activeSelf);
		piece.SetPieceActive(false);
		Assert.False(full.activeSelf);
		Assert.True(empty.activeSelf);
	}

	[Fact]
	public void SwipePromptFollowsTheMappedAxisSnapsOnReleaseAndFadesOutOnDisable()
	{
		Input.SetJoystickNames("NVIDIA Corporation NVIDIA Controller");
		JoystickManager.ResetToDefaults();
		// The pad name selects a layout, and the prompt reads that layout's MoveForwardBackward
		// entry.
		string axis = JoystickManager.GetActualMapping()[(int)JoystickMapping.Axes.MoveForwardBackward];

		GameObject go = new GameObject("Swipe");
		go.SetActive(false);
		UISwipedSprite swipe = go.AddComponent<UISwipedSprite>();
		GameObject thumb = Child(go, "Thumb");
		// Disabled at build; activating the prompt is expected to enable it.
		thumb.AddComponent<Collider>().enabled = false;
		Child(thumb, "Icon").AddComponent<UISprite>();
		swipe.thumb = thumb.transform;
		swipe.m_AnimatedSprites = new[] { Child(go, "Arrow0").AddComponent<UISprite>(), Child(go, "Arrow1").AddComponent<UISprite>() };
		go.SetActive(true);
		Assert.True(thumb.GetComponent<Collider>().enabled);
		EngineLoop.Run(0.5f);

		// The slider follows the axis: 0.5 gives 0.5, while 0.95 is expected to read as 1.
		Input.SetAxis(axis, 0.5f);
		EngineLoop.Step(0.02f);
		Assert.Equal(0.5f, swipe.sliderValue);
		Input.SetAxis(axis, 0.95f);
		EngineLoop.Step(0.02f);
		Assert.Equal(1f, swipe.sliderValue);

		// a drag: the axis is left alone while the thumb is held, and the release snaps
		Input.SetAxis(axis, 0f);
		// While the thumb is held the axis is ignored and sliderValue is set directly; release
		// snaps 0.85 to 1 and 0.7 to 0.
		thumb.SendMessage("OnPress", true);
		Assert.True(swipe.IsPressed);
		swipe.sliderValue = 0.85f;
		EngineLoop.Step(0.02f);
		thumb.SendMessage("OnPress", false);
		Assert.Equal(1f, swipe.sliderValue);
		thumb.SendMessage("OnPress", true);
		swipe.sliderValue = 0.7f;
		thumb.SendMessage("OnPress", false);
		Assert.Equal(0f, swipe.sliderValue);

		// Disabling starts a fade: the object is still active after 0.1 s and inactive, with its
		// arrow sprites off, by 1.6 s.
		swipe.enabled = false;
		EngineLoop.Run(0.1f);
		Assert.True(go.activeSelf);
		EngineLoop.Run(1.5f);
		Assert.False(go.activeSelf);
		Assert.All(swipe.m_AnimatedSprites, s => Assert.False(s.enabled));

		// the thumb's pulse ends with the prompt
		Vector3 scale = thumb.transform.localScale;
		EngineLoop.Run(1f);
		Assert.Equal(scale, thumb.transform.localScale);

		// The names are cleared and the manager is reset again, so this pad's static state does
		// not reach other tests.
		Input.SetJoystickNames();
		JoystickManager.ResetToDefaults();
	}
}
