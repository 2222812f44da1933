// Stand-in for the UFPS plug-in's weapon shooter (vp_FPSShooter), base of the game's weapons: a
// clip of rounds (kept in the player's inventory, PlayerInventory.MoveAmmoToClip), a pool of
// projectiles made from ProjectilePrefab, a reload animation and the time of the next allowed shot.
// Fire spends a round and tells the weapon's NotifyHearManager; the firing animation's event (sent by
// the engine) calls FireProjectile. Wielded (enabled), it reports its spread (ProjectileSpread) and
// whether it can fire, again after each shot and reload. Models, recoil and muzzle flashes are not rebuilt.
using System.Collections;
using UnityEngine;

public class vp_FPSShooter : MonoBehaviour
{
	public WeaponDefs.WeaponHolder m_Weapon = new WeaponDefs.WeaponHolder();
	public GameObject ProjectilePrefab;
	public int m_BulletPoolSize = 10;
	public int m_ShellPoolSize = 10;	// shells are not made here
	public Animation m_AnimationObject;
	public string m_AnimationReloadName = "Reload";
	public float ReloadSpeed = 1f;
	public float ProjectileSpread = 0f;	// in degrees, set per weapon

	protected GameObjectPool m_BulletPool;
	protected AnimationState m_AnimationReload;
	protected float m_NextAllowedFireTime;

	protected virtual void Awake()
	{
		if (ProjectilePrefab != null)
			m_BulletPool = GameObjectPool.CreatePool(m_BulletPoolSize, null, ProjectilePrefab);
		if (m_AnimationObject != null)
			m_AnimationReload = m_AnimationObject[m_AnimationReloadName];
	}

	protected virtual void OnEnable()
	{
		PlayerStatus.WeaponImprecisionChanged(ProjectileSpread);
		ReportCanHit();
	}

	protected virtual void OnDisable()
	{
	}

	/// <summary>
	/// The rounds in the clip: the clip of this weapon in the player's inventory.
	/// </summary>
	public int AmmoCount
	{
		get
		{
			WeaponDefs.WeaponHolder weapon = PlayerStatus.Inventory != null ? PlayerStatus.Inventory.GetWeapon(m_Weapon.m_WeaponID) : null;
			return weapon != null ? weapon.m_AmmoInClip : 0;
		}
		set { PlayerStatus.Inventory.GetWeapon(m_Weapon.m_WeaponID).m_AmmoInClip = value; }
	}

	/// <summary>
	/// A reload lasting this long from now: no shot is allowed before it ends.
	/// </summary>
	public float AmmoReloadTime
	{
		set
		{
			m_NextAllowedFireTime = Time.time + value;
			StartCoroutine(ReportCanHitAfterReload());
		}
	}

	/// <summary>
	/// Tells the inventory whether the weapon can fire now: a round in the clip and no reload under way.
	/// </summary>
	void ReportCanHit()
	{
		PlayerStatus.Inventory.CurrentWeaponCanHit = AmmoCount > 0 && Time.time >= m_NextAllowedFireTime;
	}

	IEnumerator ReportCanHitAfterReload()
	{
		ReportCanHit();
		while (Time.time < m_NextAllowedFireTime)
			yield return null;
		ReportCanHit();
	}

	/// <summary>
	/// Reloads the clip; returns the rounds moved. Each weapon reloads in its own way.
	/// </summary>
	public virtual int Reload(int inAmmoCount)
	{
		return 0;
	}

	/// <summary>
	/// Fires a round when the clip has one and the weapon is ready; outNeedReload tells of an empty clip.
	/// </summary>
	public virtual bool Fire(vp_FPSPlayer inOwner, out bool outNeedReload)
	{
		outNeedReload = AmmoCount <= 0;
		if (outNeedReload || Time.time < m_NextAllowedFireTime)
			return false;
		AmmoCount--;
		ReportCanHit();
		NotifyHearManager(inOwner);
		return true;
	}

	/// <summary>
	/// Sends the projectile; each weapon sends its own.
	/// </summary>
	protected virtual void FireProjectile(bool inIsAiming)
	{
	}

	/// <summary>
	/// Tells the AI of the shot's sound; each weapon tells it in its own way.
	/// </summary>
	protected virtual void NotifyHearManager(vp_FPSPlayer inOwner)
	{
	}
}
