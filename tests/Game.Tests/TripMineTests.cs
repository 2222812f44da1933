/*
 * Drives the trip-mine weapon through a simulated engine loop. Each test gets a player holding a
 * paralyzer, a chainsaw and a trip mine. The trip mine's shooter is built by hand under the
 * player's camera and selected as weapon 3. The tests then activate the shooter, step EngineLoop,
 * and check ammo, firing, the placed mine and which weapon is selected next.
 */
using UnityEngine;
using Xunit;

public class TripMineTests
{
	readonly vp_FPSPlayer m_Player;
	readonly PlayerInventory m_Inventory;
	readonly GameObject m_Weapon;
	readonly TripMineShooter m_Shooter;

	public TripMineTests()
	{
		// Reset runs before anything is built. All three controller flags start true, so the test
		// can see them go false while a mine is placed and true again afterwards.
		EngineLoop.Reset();
		ControllerManager.MovingEnabled = ControllerManager.LookingEnabled = ControllerManager.AbilityEnabled = true;
		GameObject camera;
		m_Player = TestScene.Player(out m_Inventory, out camera);
		// Weapons 1 to 3 by UC id. The trip mine gets a single mine, which the first test expects
		// to move from m_Ammo into the clip.
		m_Inventory.m_Weapons.Add(Weapon(WeaponDefs.WeaponID.Paralyzer, 1, 5));
		m_Inventory.m_Weapons.Add(Weapon(WeaponDefs.WeaponID.ChainSaw, 2, 5));
		m_Inventory.m_Weapons.Add(Weapon(WeaponDefs.WeaponID.TripMine, 3, 1));

		GameObject mine = new GameObject("Mine");
		// The prefab is kept inactive, so only a spawned copy counts as an active vp_Bullet when
		// the test looks for the placed mine.
		mine.SetActive(false);
		mine.AddComponent<vp_Bullet>();
		m_Weapon = new GameObject("TripMine");
		// The weapon stays inactive until a test switches it on, so its parent, shooter fields and
		// animation are all in place before it runs.
		m_Weapon.SetActive(false);
		m_Weapon.transform.parent = camera.transform;
		m_Shooter = m_Weapon.AddComponent<TripMineShooter>();
		m_Shooter.m_Weapon.m_WeaponID = WeaponDefs.WeaponID.TripMine;
		m_Shooter.ProjectilePrefab = mine;
		m_Shooter.m_AnimationObject = m_Weapon.AddComponent<Animation>();
		// The Reload clip is 0.5 s long, and the first test waits 1 s after activation before the
		// weapon can hit.
		m_Shooter.m_AnimationObject.AddClip(new AnimationClip { length = 0.5f }, "Reload");
		m_Player.SetWeapon(3, true);
	}

	static WeaponDefs.WeaponHolder Weapon(WeaponDefs.WeaponID inID, int inUCID, int inAmmo)
	{
		WeaponDefs.WeaponHolder holder = new WeaponDefs.WeaponHolder();
		holder.m_WeaponID = inID;
		holder.m_UC_ID = inUCID;
		holder.m_Ammo = inAmmo;
		holder.m_Enabled = true;
		return holder;
	}

	/// <summary>
	/// Fire's reload flag is dropped, because tests only check whether a shot was made.
	/// </summary>
	bool Fire()
	{
		bool needReload;
		return m_Shooter.Fire(m_Player, out needReload);
	}

	[Fact]
	public void TripMineIsPlacedOnTheWallAheadThenTheBestWeaponIsTaken()
	{
		GameObject wall = new GameObject("Wall");
		wall.transform.position = new Vector3(0f, 0f, 1.5f);
		Collider wallCollider = wall.AddComponent<Collider>();
		// With the collider disabled there is nothing ahead to place the mine on, so the first
		// Fire must fail.
		wallCollider.enabled = false;
		int shots = PlayerStatus.MissionStatistic.m_Shooting.ShotsFired;

		m_Weapon.SetActive(true);
		Assert.False(m_Inventory.CurrentWeaponCanHit);
		EngineLoop.Run(1f);
		Assert.True(m_Inventory.CurrentWeaponCanHit);
		WeaponDefs.WeaponHolder mines = m_Inventory.GetWeapon(WeaponDefs.WeaponID.TripMine);
		Assert.Equal(1, mines.m_AmmoInClip);
		Assert.Equal(0, mines.m_Ammo);
		Assert.False(Fire());

		wallCollider.enabled = true;
		EngineLoop.Step(0.1f);
		Assert.True(Fire());
		Assert.False(m_Inventory.CurrentWeaponCanHit);
		EngineLoop.Step(0.1f);
		EngineLoop.Step(0.1f);
		Assert.False(ControllerManager.MovingEnabled || ControllerManager.LookingEnabled || ControllerManager.AbilityEnabled);
		Assert.Equal(3, m_Player.Camera.CurrentWeaponID);

		m_Weapon.SendMessage("FireProjectile", false);	// the firing animation's event
		vp_Bullet placed = null;
		foreach (vp_Bullet bullet in Object.FindObjectsOfType(typeof(vp_Bullet)))
			if (bullet.gameObject.activeSelf)
				placed = bullet;
		Assert.NotNull(placed);
		// The wall is at z 1.5 and the mine ends at z 1, facing -z, back the way it was thrown.
		Assert.Equal(new Vector3(0f, 0f, 1f), placed.transform.position);
		Assert.Equal(new Vector3(0f, 0f, -1f), placed.transform.forward);
		Assert.True(placed.AimedBulled);
		Assert.Same(m_Player.gameObject, placed.Owner);
		Assert.Same(m_Player, placed.OwnerBrain);
		Assert.Equal(shots + 1, PlayerStatus.MissionStatistic.m_Shooting.ShotsFired);
		// After the throw the selection moves from weapon 3 to weapon 2, the chainsaw. One step
		// later the controls are enabled again and the clip is empty.
		Assert.Equal(2, m_Player.Camera.CurrentWeaponID);
		EngineLoop.Step(0.1f);
		Assert.True(ControllerManager.MovingEnabled && ControllerManager.LookingEnabled && ControllerManager.AbilityEnabled);
		Assert.Equal(0, mines.m_AmmoInClip);
	}

	[Fact]
	public void TripMineWithoutMinesSwitchesToTheBestWeaponOrElseTheParalyzer()
	{
		// With no spare mines the shooter switches away two steps after activation: to the
		// chainsaw while it is enabled, otherwise to the paralyzer.
		m_Inventory.GetWeapon(WeaponDefs.WeaponID.TripMine).m_Ammo = 0;
		m_Weapon.SetActive(true);
		EngineLoop.Step(0.1f);
		EngineLoop.Step(0.1f);
		Assert.Equal(2, m_Player.Camera.CurrentWeaponID);

		m_Weapon.SetActive(false);
		m_Inventory.GetWeapon(WeaponDefs.WeaponID.ChainSaw).m_Enabled = false;
		m_Player.SetWeapon(3, true);
		m_Weapon.SetActive(true);
		EngineLoop.Step(0.1f);
		EngineLoop.Step(0.1f);
		Assert.Equal(1, m_Player.Camera.CurrentWeaponID);
	}
}
