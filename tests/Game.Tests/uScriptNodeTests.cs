/*
 * xUnit tests that drive the uScript action nodes against a test scene and check their effects on
 * the player, inventory, HUD, static controller gates and saved prefs. The constructor resets the
 * engine loop, reopens every controller gate, creates a graph object and a player whose inventory
 * holds three weapons. Each test builds its nodes through Node<T>, so every node shares that graph
 * as its parent. Timed effects are advanced only by EngineLoop.Run, so assertions read state at
 * exact simulated seconds.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class uScriptNodeTests
{
	readonly GameObject m_Graph;
	readonly vp_FPSPlayer m_Player;
	readonly PlayerInventory m_Inventory;

	public uScriptNodeTests()
	{
		// xUnit runs the constructor before each test, so the reset and the reopened static gates
		// undo whatever an earlier test changed, such as the controller test closing three gates.
		EngineLoop.Reset();
		ControllerManager.MovingEnabled = ControllerManager.LookingEnabled = ControllerManager.ShootingEnabled = ControllerManager.AbilityEnabled = true;
		m_Graph = new GameObject("Graph");
		GameObject camera;
		m_Player = TestScene.Player(out m_Inventory, out camera);
		// The list order matters: ChainSaw is index 2, which the availability test removes with
		// RemoveAt(2).
		m_Inventory.m_Weapons.Add(Weapon(WeaponDefs.WeaponID.Hands, WeaponDefs.WeaponSize.Small, 1));
		m_Inventory.m_Weapons.Add(Weapon(WeaponDefs.WeaponID.Paralyzer, WeaponDefs.WeaponSize.Small, 2));
		m_Inventory.m_Weapons.Add(Weapon(WeaponDefs.WeaponID.ChainSaw, WeaponDefs.WeaponSize.Large, 3));
	}

	/// <summary>
	/// Only ID, size and UC id are set; every other holder field keeps its default, so m_Enabled
	/// starts however the type defaults it.
	/// </summary>
	static WeaponDefs.WeaponHolder Weapon(WeaponDefs.WeaponID inID, WeaponDefs.WeaponSize inSize, int inUCID)
	{
		WeaponDefs.WeaponHolder holder = new WeaponDefs.WeaponHolder();
		holder.m_WeaponID = inID;
		holder.m_WeaponSize = inSize;
		holder.m_UC_ID = inUCID;
		return holder;
	}

	/// <summary>
	/// The new() constraint lets the helper construct any node type; parenting it to m_Graph gives
	/// it the graph owner used by the node.
	/// </summary>
	T Node<T>() where T : uScriptLogic, new()
	{
		T node = new T();
		node.SetParent(m_Graph);
		return node;
	}

	bool Enabled(WeaponDefs.WeaponID inID)
	{
		return m_Inventory.GetWeapon(inID).m_Enabled;
	}

	[Fact]
	public void WeaponNodesActivateDeactivateAndAnswerAvailability()
	{
		uScriptAct_ActivateWeapon activate = Node<uScriptAct_ActivateWeapon>();
		activate.Activate(WeaponDefs.WeaponID.Paralyzer, false);
		activate.Activate(WeaponDefs.WeaponID.ChainSaw, false);
		Assert.True(Enabled(WeaponDefs.WeaponID.Paralyzer) && Enabled(WeaponDefs.WeaponID.ChainSaw));
		activate.Deactivate(WeaponDefs.WeaponID.ChainSaw, false);
		Assert.False(Enabled(WeaponDefs.WeaponID.ChainSaw));
		// Passing true makes the activation exclusive: the asserts expect Paralyzer switched off
		// while ChainSaw turns on.
		activate.Activate(WeaponDefs.WeaponID.ChainSaw, true);
		Assert.False(Enabled(WeaponDefs.WeaponID.Paralyzer));
		Assert.True(Enabled(WeaponDefs.WeaponID.ChainSaw));

		bool available;
		uScriptAct_IsWeaponAvailableBySize bySize = Node<uScriptAct_IsWeaponAvailableBySize>();
		// Small is unavailable here because Hands and Paralyzer are both expected disabled after
		// the exclusive activation, leaving only the Large chainsaw.
		bySize.In(WeaponDefs.WeaponSize.Small, out available);
		Assert.False(available);
		bySize.In(WeaponDefs.WeaponSize.Large, out available);
		Assert.True(available);

		// Deactivating all still leaves Hands enabled, which is why Small becomes available and
		// Large does not.
		Node<uScriptAct_DeactivateAllWeapon>().Deactivate();
		Assert.True(Enabled(WeaponDefs.WeaponID.Hands));
		Assert.False(Enabled(WeaponDefs.WeaponID.ChainSaw));
		bySize.In(WeaponDefs.WeaponSize.Small, out available);
		Assert.True(available);
		bySize.In(WeaponDefs.WeaponSize.Large, out available);
		Assert.False(available);

		uScriptAct_IsWeaponAvailableConcrete concrete = Node<uScriptAct_IsWeaponAvailableConcrete>();
		// ChainSaw is disabled at this point yet reports available, so the concrete check depends
		// on the weapon being in the inventory, not on m_Enabled.
		concrete.In(WeaponDefs.WeaponID.ChainSaw, out available);
		Assert.True(available);
		m_Inventory.m_Weapons.RemoveAt(2);
		concrete.In(WeaponDefs.WeaponID.ChainSaw, out available);
		Assert.False(available);
	}

	[Fact]
	public void HolsterThenUnholsterReturnsToTheWeaponHeldBeforeEvenWhenHolsteredTwice()
	{
		m_Player.SetWeapon(3, true);
		uScriptAct_HolsterWeapon holster = Node<uScriptAct_HolsterWeapon>();
		// Holstering switches the camera to weapon 0; the second call must not overwrite the
		// remembered weapon 3 with 0.
		holster.Holster();
		Assert.Equal(0, m_Player.Camera.CurrentWeaponID);
		holster.Holster();
		holster.Unholster();
		Assert.Equal(3, m_Player.Camera.CurrentWeaponID);
		// After a manual switch to 2, Unholster is expected to leave weapon 2 in place rather than
		// restore 3.
		m_Player.SetWeapon(2, true);
		holster.Unholster();
		Assert.Equal(2, m_Player.Camera.CurrentWeaponID);
	}

	[Fact]
	public void PlayerControllerNodeSwitchesAGateAloneAndTheButtonsTogether()
	{
		uScriptAct_EnableDisableController node = Node<uScriptAct_EnableDisableController>();
		// Disabling buttons turns off shooting and ability together, while looking stays on
		// because nothing disabled it.
		node.DisableMoving();
		node.DisableButtons();
		Assert.False(ControllerManager.MovingEnabled || ControllerManager.ShootingEnabled || ControllerManager.AbilityEnabled);
		Assert.True(ControllerManager.LookingEnabled);
	}

	[Fact]
	public void ChangeHPInTimeDrainsToMinHPWithItsIconAndGetHPReadsIt()
	{
		PlayerStatusUpdater hud = TestScene.StatusHud();
		uScriptAct_ChangeHPinTime node = Node<uScriptAct_ChangeHPinTime>();
		// The asserts expect a drop of 10 after one second and HP held at the third argument, 85,
		// by 2.5 seconds; the icon is gone one second later. The precision argument 0 rounds both
		// values to whole numbers.
		node.StartHP(-10f, 2f, 85f, uScriptAct_ChangeHPinTime.DamageType.Radiation);
		EngineLoop.Run(1f);
		float hp;
		Node<uScriptAct_GetHP>().Get(out hp);
		Assert.Equal(90f, hp, 0);
		Assert.True(hud.m_Radiation.enabled);
		Assert.False(hud.m_BioHazard.enabled);
		EngineLoop.Run(1.5f);
		Assert.Equal(85f, m_Player.GetHP());
		EngineLoop.Run(1f);
		Assert.False(hud.m_Radiation.enabled);
	}

	[Fact]
	public void ChangeHPInTimeStopsOnStopOrDeathAndARestartKeepsItsIcon()
	{
		PlayerStatusUpdater hud = TestScene.StatusHud();
		uScriptAct_ChangeHPinTime node = Node<uScriptAct_ChangeHPinTime>();
		node.StartHP(-10f, 10f, 0f, uScriptAct_ChangeHPinTime.DamageType.BioHazard);
		EngineLoop.Run(1f);
		// Restarting after one second must neither reset HP nor double the rate: two seconds at
		// -10 give 80.
		node.StartHP(-10f, 10f, 0f, uScriptAct_ChangeHPinTime.DamageType.BioHazard);
		EngineLoop.Run(1f);
		Assert.True(hud.m_BioHazard.enabled);
		Assert.Equal(80f, m_Player.GetHP(), 0);
		node.StopHP(0f, 0f, 0f, uScriptAct_ChangeHPinTime.DamageType.BioHazard);
		EngineLoop.Run(1f);
		Assert.False(hud.m_BioHazard.enabled);
		Assert.Equal(80f, m_Player.GetHP(), 0);

		int deaths = 0;
		PlayerStatus.OnDeathDelegate counter = delegate { ++deaths; };
		PlayerStatus.OnDeath += counter;
		// The asserts expect one OnDeath, HP clamped at 0 and the icon cleared; the later 0.5
		// seconds after SetHP(50) show no drain continues past death.
		node.StartHP(-100f, 10f, 0f, uScriptAct_ChangeHPinTime.DamageType.BioHazard);
		EngineLoop.Run(1.5f);
		// Unsubscribing before asserting keeps the counter off the static event for later tests.
		PlayerStatus.OnDeath -= counter;
		Assert.Equal(1, deaths);
		Assert.Equal(0f, m_Player.GetHP());
		Assert.False(hud.m_BioHazard.enabled);
		m_Player.SetHP(50f);
		EngineLoop.Run(0.5f);
		Assert.Equal(50f, m_Player.GetHP());
	}

	[Fact]
	public void ChangeHPInTimeStartedRightAfterAnotherEndedKeepsItsIcon()
	{
		PlayerStatusUpdater hud = TestScene.StatusHud();
		uScriptAct_ChangeHPinTime node = Node<uScriptAct_ChangeHPinTime>();
		node.StartHP(-10f, 1f, 0f, uScriptAct_ChangeHPinTime.DamageType.BioHazard);
		// The first one-second effect has ended by 1.2 seconds; its ending must not clear the icon
		// of the effect started next.
		EngineLoop.Run(1.2f);
		node.StartHP(-10f, 1f, 0f, uScriptAct_ChangeHPinTime.DamageType.BioHazard);
		EngineLoop.Run(0.9f);
		Assert.True(hud.m_BioHazard.enabled);
	}

	[Fact]
	public void ChangeHPInTimeRestartedWithAnotherDamageTypeShowsOnlyTheNewIcon()
	{
		PlayerStatusUpdater hud = TestScene.StatusHud();
		uScriptAct_ChangeHPinTime node = Node<uScriptAct_ChangeHPinTime>();
		node.StartHP(-10f, 10f, 0f, uScriptAct_ChangeHPinTime.DamageType.BioHazard);
		EngineLoop.Run(1f);
		// Switching the damage type replaces the icon instead of adding a second one.
		node.StartHP(-10f, 10f, 0f, uScriptAct_ChangeHPinTime.DamageType.Radiation);
		EngineLoop.Run(1f);
		Assert.True(hud.m_Radiation.enabled);
		Assert.False(hud.m_BioHazard.enabled);
	}

	[Fact]
	public void GiveRewardAddsTheLevelsGoldBarOnce()
	{
		uScriptAct_GiveReward node = Node<uScriptAct_GiveReward>();
		// The Gold pref is granted once per level: repeating a level leaves it at 1, a different
		// level raises it to 2.
		node.GiveReward(LevelLoaderData.Levels.PZ_withZAnim1Start);
		Assert.Equal(1, PlayerPrefs.GetInt("Gold"));
		node.GiveReward(LevelLoaderData.Levels.PZ_withZAnim1Start);
		Assert.Equal(1, PlayerPrefs.GetInt("Gold"));
		node.GiveReward(LevelLoaderData.Levels.MENU);
		Assert.Equal(2, PlayerPrefs.GetInt("Gold"));
	}

	[Fact]
	public void ChangeLevelShowsTheStatsThatContinueToTheNextLevel()
	{
		GameObject hud = new GameObject("UICamera");
		// Builds the path /!GameHUD/UI Root (2D)/UICamera/Summarization with the summary inactive,
		// so Warp must find it there and activate it.
		new GameObject("UI Root (2D)").transform.parent = new GameObject("!GameHUD").transform;
		hud.transform.parent = GameObject.Find("/!GameHUD/UI Root (2D)").transform;
		GameObject summary = new GameObject("Summarization");
		summary.transform.parent = hud.transform;
		summary.SetActive(false);

		Node<uScriptAct_ChangeLevel>().Warp(LevelLoaderData.Levels.MENU);
		Assert.True(summary.activeSelf);
		Assert.Equal(LevelLoaderData.Levels.MENU, DataManager.NextLevel);
	}

	[Fact]
	public void ForceStartBattleMakesTheListeningAIHearThePlayer()
	{
		List<vp_FPSPlayer> heard = new List<vp_FPSPlayer>();
		// The method group converts to the delegate, so each heard player is appended; exactly one
		// entry, the test player, is expected.
		HearManager.OnSoundHeardDelegate listener = heard.Add;
		HearManager.OnSoundHeard += listener;
		Node<uScriptAct_ForceStartBattle>().ForceStart();
		HearManager.OnSoundHeard -= listener;
		Assert.Equal(new[] { m_Player }, heard);
	}
}
