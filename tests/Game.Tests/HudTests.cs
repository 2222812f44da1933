/*
 * Tests the HUD updaters against a test scene's player and inventory. It covers the money label,
 * the HP bar and hazard icons, the crosshair with its spread, zoom, chainsaw and paralyzer states,
 * the corner hit sprites and the boss health bar. Each updater goes on an inactive object, its
 * parts are added as children, and only then is the object activated, so enable-time setup finds
 * every reference in place.
 */
using UnityEngine;
using Xunit;

public class HudTests
{
	readonly vp_FPSPlayer m_Player;
	readonly PlayerInventory m_Inventory;

	public HudTests()
	{
		EngineLoop.Reset();
		GameObject camera;
		m_Player = TestScene.Player(out m_Inventory, out camera);
		// Each weapon's m_UC_ID is its weapon ID plus one. SetWeapon later selects a weapon with
		// that same value.
		foreach (WeaponDefs.WeaponID id in new[] { WeaponDefs.WeaponID.ChainSaw, WeaponDefs.WeaponID.Paralyzer, WeaponDefs.WeaponID.TripMine })
		{
			WeaponDefs.WeaponHolder weapon = new WeaponDefs.WeaponHolder();
			weapon.m_WeaponID = id;
			weapon.m_UC_ID = 1 + (int)id;
			m_Inventory.m_Weapons.Add(weapon);
		}
	}

	/// <summary>
	/// The child is named after its component type; each HUD part here is a new child of the given
	/// object.
	/// </summary>
	static T Child<T>(GameObject inParent) where T : Component
	{
		GameObject go = new GameObject(typeof(T).Name);
		go.transform.parent = inParent.transform;
		return go.AddComponent<T>();
	}

	[Fact]
	public void MoneyLabelFollowsTheInventory()
	{
		GameObject hud = new GameObject("Money");
		// Kept inactive until m_MoneyCounter is assigned. The placeholder "$" then shows that
		// activation overwrites the label with an empty string.
		hud.SetActive(false);
		MoneyUpdater updater = hud.AddComponent<MoneyUpdater>();
		updater.m_MoneyCounter = Child<UILabel>(hud);
		updater.m_MoneyCounter.text = "$";
		hud.SetActive(true);
		Assert.Equal(string.Empty, updater.m_MoneyCounter.text);

		m_Inventory.AddMoney(1234567);
		// 1234567 is expected with a space between each group of three digits.
		Assert.Equal("$1 234 567", updater.m_MoneyCounter.text);

		// While the HUD is inactive, the label keeps its old text when the money changes.
		hud.SetActive(false);
		m_Inventory.AddMoney(1);
		Assert.Equal("$1 234 567", updater.m_MoneyCounter.text);
	}

	[Fact]
	public void HPBarLightsSegmentsAndHazardIconsFadeInPulseAndHide()
	{
		PlayerStatusUpdater updater = TestScene.StatusHud();
		Assert.False(updater.m_BioHazard.enabled);

		// An HP of 34 lights the first 3 of 10 segments. An HP of 1 still lights the first
		// segment, and an HP of 0 lights none.
		m_Player.SetHP(34f);
		for (int i = 0; i < 10; ++i)
			Assert.Equal(i < 3, updater.m_HPBarFilled[i].enabled);
		m_Player.SetHP(1f);
		Assert.True(updater.m_HPBarFilled[0].enabled);
		Assert.False(updater.m_HPBarFilled[1].enabled);
		m_Player.SetHP(0f);
		Assert.False(updater.m_HPBarFilled[0].enabled);

		// The icon fades in: its alpha goes from 0 to a middle value at 0.25 s and to 1 at 0.5 s.
		// It then pulses, down to 0.5 at 0.75 s and back to 1 at 1 s, and keeps the green channel
		// of Color.green.
		PlayerStatusUpdater.ShowBioHazard();
		Assert.True(updater.m_BioHazard.enabled);
		Assert.Equal(0f, updater.m_BioHazard.color.a);
		EngineLoop.Run(0.25f);
		Assert.InRange(updater.m_BioHazard.color.a, 0.1f, 0.9f);
		EngineLoop.Run(0.25f);
		Assert.Equal(1f, updater.m_BioHazard.color.a, 2);
		EngineLoop.Run(0.25f);
		Assert.Equal(0.5f, updater.m_BioHazard.color.a, 1);
		EngineLoop.Run(0.25f);
		Assert.Equal(1f, updater.m_BioHazard.color.a, 1);
		Assert.Equal(Color.green.g, updater.m_BioHazard.color.g);
		Assert.False(updater.m_Radiation.enabled);

		// Hiding is a fade, not an instant cut. At 0.25 s the icon is still enabled with a middle
		// alpha, and at 0.55 s it is disabled with an alpha of 0.
		PlayerStatusUpdater.HideAllIcons();
		EngineLoop.Run(0.25f);
		Assert.True(updater.m_BioHazard.enabled);
		Assert.InRange(updater.m_BioHazard.color.a, 0.1f, 0.9f);
		EngineLoop.Run(0.3f);
		Assert.False(updater.m_BioHazard.enabled);
		Assert.False(updater.m_Radiation.enabled);
		Assert.Equal(0f, updater.m_BioHazard.color.a, 2);
	}

	/// <summary>
	/// The camera profile manager with its player and HUD cameras is built before the crosshair, so
	/// it exists when the crosshair is activated.
	/// </summary>
	CrossUpdater Crosshair()
	{
		GameObject cameras = new GameObject("Cameras");
		cameras.SetActive(false);
		CameraProfileManager manager = cameras.AddComponent<CameraProfileManager>();
		manager.m_PlayerCamera = Child<Camera>(cameras);
		manager.m_HUDCamera = Child<Camera>(cameras);
		cameras.SetActive(true);

		GameObject hud = new GameObject("Cross");
		hud.SetActive(false);
		CrossUpdater cross = hud.AddComponent<CrossUpdater>();
		cross.m_CrossLeft = Child<UISprite>(hud);
		cross.m_CrossRight = Child<UISprite>(hud);
		cross.m_CrossUp = Child<UISprite>(hud);
		cross.m_CrossDown = Child<UISprite>(hud);
		cross.m_ParalyzerDisabled = Child<UISprite>(hud);
		cross.m_ParalyzerEnabled = Child<UISprite>(hud);
		hud.SetActive(true);
		// Two engine steps run before the crosshair is returned, so setup done over the first
		// frames is finished before any sprite is checked.
		EngineLoop.Step(0.02f);
		EngineLoop.Step(0.02f);
		return cross;
	}

	/// <summary>
	/// Sets the weapon ID and spread on an inactive shooter, selects the matching inventory weapon,
	/// and activates the shooter last.
	/// </summary>
	vp_FPSShooter Wield(WeaponDefs.WeaponID inID, float inSpread)
	{
		GameObject weapon = new GameObject(inID.ToString());
		weapon.SetActive(false);
		vp_FPSShooter shooter = weapon.AddComponent<vp_FPSShooter>();
		shooter.m_Weapon.m_WeaponID = inID;
		shooter.ProjectileSpread = inSpread;
		m_Player.SetWeapon(1 + (int)inID, false);
		weapon.SetActive(true);
		return shooter;
	}

	[Fact]
	public void CrosshairSpreadsHidesWhenZoomedOrChainSawAndShowsParalyzerSprites()
	{
		CrossUpdater cross = Crosshair();
		UISprite[] arms = { cross.m_CrossLeft, cross.m_CrossRight, cross.m_CrossUp, cross.m_CrossDown };
		foreach (UISprite arm in arms)
			Assert.False(arm.enabled);

		PlayerStatus.WeaponImprecisionChanged(2f);
		foreach (UISprite arm in arms)
			Assert.True(arm.enabled);
		// An imprecision of 2 degrees gives 150 × 720 × tan(2°) / 60 ≈ 62.86. The right arm sits
		// at +62.86 on x and the down arm at −62.86 on y.
		float spread = 150f * 720f * Mathf.Tan(2f / 180f * Mathf.PI) / 60f;
		Assert.Equal(spread, arms[1].transform.localPosition.x, 3);
		Assert.Equal(-spread, arms[3].transform.localPosition.y, 3);

		// Zooming hides the arms and unzooming shows them again. Selecting the chainsaw hides them
		// as well.
		m_Inventory.CurrentWeaponZoomed = true;
		Assert.False(arms[0].enabled);
		m_Inventory.CurrentWeaponZoomed = false;
		Assert.True(arms[0].enabled);
		m_Player.SetWeapon(1 + (int)WeaponDefs.WeaponID.ChainSaw, false);
		Assert.False(arms[0].enabled);

		// With the paralyzer the arms stay hidden and the not-ready sprite shows, until
		// CurrentWeaponCanHit swaps it for the ready sprite.
		m_Player.SetWeapon(1 + (int)WeaponDefs.WeaponID.Paralyzer, false);
		Assert.False(arms[0].enabled);
		Assert.True(cross.m_ParalyzerDisabled.enabled);
		Assert.False(cross.m_ParalyzerEnabled.enabled);
		m_Inventory.CurrentWeaponCanHit = true;
		Assert.False(cross.m_ParalyzerDisabled.enabled);
		Assert.True(cross.m_ParalyzerEnabled.enabled);

		// Deactivating the crosshair HUD also switches off the paralyzer's ready sprite.
		cross.gameObject.SetActive(false);
		Assert.False(cross.m_ParalyzerEnabled.enabled);
	}

	[Fact]
	public void SwitchingToAWeaponSpreadsTheCrosshairByItsSpread()
	{
		CrossUpdater cross = Crosshair();
		// Selecting a weapon with a spread of 2 gives the same arm offset, about 62.86, as setting
		// the imprecision directly.
		Wield(WeaponDefs.WeaponID.TripMine, 2f);
		Assert.True(cross.m_CrossUp.enabled);
		Assert.Equal(150f * 720f * Mathf.Tan(2f / 180f * Mathf.PI) / 60f, cross.m_CrossRight.transform.localPosition.x, 3);
	}

	[Fact]
	public void ParalyzerShowsReadyWhileItCanFireAndNotReadyAfterItsLastRound()
	{
		CrossUpdater cross = Crosshair();
		// With one round in the clip, the paralyzer shows ready. The first Fire succeeds and
		// empties the clip, and the crosshair switches to not-ready.
		m_Inventory.GetWeapon(WeaponDefs.WeaponID.Paralyzer).m_AmmoInClip = 1;
		vp_FPSShooter paralyzer = Wield(WeaponDefs.WeaponID.Paralyzer, 0f);
		Assert.True(cross.m_ParalyzerEnabled.enabled);
		bool needReload;
		Assert.True(paralyzer.Fire(m_Player, out needReload));
		Assert.True(cross.m_ParalyzerDisabled.enabled);
		Assert.False(cross.m_ParalyzerEnabled.enabled);
	}

	[Fact]
	public void CornerHitSpritesAreHiddenRegisteredAndUnregistered()
	{
		GameObject hud = new GameObject("Corners");
		hud.SetActive(false);
		// On enable the corner sprites are expected to be hidden and stored in
		// GUISpriteManager.m_CornerHitSprites at the index of their Position value.
		CornerHitSprites corners = hud.AddComponent<CornerHitSprites>();
		corners.m_Left = Child<UISprite>(hud);
		corners.m_Right = Child<UISprite>(hud);
		corners.m_Top = Child<UISprite>(hud);
		corners.m_Bottom = Child<UISprite>(hud);
		hud.SetActive(true);
		Assert.False(corners.m_Top.enabled);
		Assert.Same(corners.m_Left, GUISpriteManager.m_CornerHitSprites[(int)CornerHitSprites.Position.Left]);
		Assert.Same(corners.m_Bottom, GUISpriteManager.m_CornerHitSprites[(int)CornerHitSprites.Position.Bottom]);

		// The top sprite is switched on first, so the test can show that disabling the HUD hides
		// it again and clears every slot of the shared array.
		corners.m_Top.enabled = true;
		hud.SetActive(false);
		Assert.False(corners.m_Top.enabled);
		Assert.All(GUISpriteManager.m_CornerHitSprites, sprite => Assert.Null(sprite));
	}

	[Fact]
	public void BossBarShowsNameFollowsDamageAndHides()
	{
		GameObject gui = new GameObject("BossBar");
		gui.SetActive(false);
		BossHpUpdaterGUI bar = gui.AddComponent<BossHpUpdaterGUI>();
		bar.m_HPBar = Child<UIFilledSprite>(gui);
		bar.m_HPBorders = new UISprite[] { Child<UISprite>(gui) };
		bar.m_NameLabel = Child<UILabel>(gui);
		gui.SetActive(true);
		Assert.False(bar.m_HPBar.enabled);

		// The boss is built inactive, with its Destruction on a child, so the bar sees its HP at
		// activation. 800 of 1000 HP gives a fill of 0.8.
		GameObject boss = new GameObject("Boss");
		boss.SetActive(false);
		boss.AddComponent<BossHpUpdater>();
		Destruction destruction = Child<Destruction>(boss);
		destruction.m_MaxHP = 1000f;
		destruction.m_ActualHP = 800f;
		boss.SetActive(true);
		Assert.True(bar.m_HPBar.enabled);
		Assert.True(bar.m_HPBorders[0].enabled);
		Assert.Equal("Wagner", bar.m_NameLabel.text);
		Assert.Equal(0.8f, bar.m_HPBar.fillAmount, 4);

		// 550 damage takes 800 HP to 250, a fill of 0.25. A second hit of 550 would go below zero,
		// but the fill is expected to stop at 0.
		destruction.DoDamage(550f, Destruction.DamageType.Bullet, null);
		Assert.Equal(0.25f, bar.m_HPBar.fillAmount, 4);
		destruction.DoDamage(550f, Destruction.DamageType.Bullet, null);
		Assert.Equal(0f, bar.m_HPBar.fillAmount);

		// Deactivating the boss hides both the bar and the name label.
		boss.SetActive(false);
		Assert.False(bar.m_HPBar.enabled);
		Assert.False(bar.m_NameLabel.enabled);
	}
}
