using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's money and current weapon state, on the player object (PlayerStatus.Inventory).
/// Each change raises its event for the HUD.
/// </summary>
public class PlayerInventory : MonoBehaviour
{
	public delegate void OnMoneyChangedDelegate(int inMoney);
	public delegate void OnCurrentWeaponChangedDelegate(WeaponDefs.WeaponID inWID);
	public delegate void OnCurrentWeaponStateDelegate(WeaponDefs.WeaponID inWID, bool inState);

	public event OnMoneyChangedDelegate OnMoneyChanged;
	public event OnCurrentWeaponChangedDelegate OnCurrentWeaponChanged;
	public event OnCurrentWeaponStateDelegate OnCurrentWeaponCanHit;
	public event OnCurrentWeaponStateDelegate OnCurrentWeaponZoomChanged;

	/// <summary>
	/// The weapons the player has; only the enabled ones can be used.
	/// </summary>
	public List<WeaponDefs.WeaponHolder> m_Weapons = new List<WeaponDefs.WeaponHolder>();

	/// <summary>
	/// The player's money is kept with the saved data, so that it stays from level to level and the
	/// menus can show it.
	/// </summary>
	public const string KEY_MONEY = "KEY_MONEY";

	WeaponDefs.WeaponID m_CurrentWeapon = WeaponDefs.WeaponID.Hands;
	bool m_CurrentWeaponCanHit = true;
	bool m_CurrentWeaponZoomed;

	public int GetMoney()
	{
		return SlotManager.GetIntLocal(KEY_MONEY, 0);
	}

	public void AddMoney(int inAmount)
	{
		SlotManager.SetIntLocal(KEY_MONEY, GetMoney() + inAmount);
		if (OnMoneyChanged != null)
			OnMoneyChanged(GetMoney());
	}

	/// <summary>
	/// The player's weapon with the id inID; null when the player does not have it.
	/// </summary>
	public WeaponDefs.WeaponHolder GetWeapon(WeaponDefs.WeaponID inID)
	{
		return m_Weapons.Find(w => w.m_WeaponID == inID);
	}

	public void ActivateWeapon(WeaponDefs.WeaponID inID, bool inEnable)
	{
		WeaponDefs.WeaponHolder weapon = GetWeapon(inID);
		if (weapon != null)
			weapon.m_Enabled = inEnable;
	}

	public void DeactivateWeapon(WeaponDefs.WeaponID inID)
	{
		ActivateWeapon(inID, false);
	}

	public void DeactivateAllWeapons()
	{
		foreach (WeaponDefs.WeaponHolder weapon in m_Weapons)
			weapon.m_Enabled = false;
	}

	public WeaponDefs.WeaponID CurrentWeapon
	{
		get { return m_CurrentWeapon; }
		set
		{
			m_CurrentWeapon = value;
			if (OnCurrentWeaponChanged != null)
				OnCurrentWeaponChanged(value);
		}
	}

	public bool CurrentWeaponCanHit
	{
		get { return m_CurrentWeaponCanHit; }
		set
		{
			m_CurrentWeaponCanHit = value;
			if (OnCurrentWeaponCanHit != null)
				OnCurrentWeaponCanHit(m_CurrentWeapon, value);
		}
	}

	public bool CurrentWeaponZoomed
	{
		get { return m_CurrentWeaponZoomed; }
		set
		{
			m_CurrentWeaponZoomed = value;
			if (OnCurrentWeaponZoomChanged != null)
				OnCurrentWeaponZoomChanged(m_CurrentWeapon, value);
		}
	}

	/// <summary>
	/// The UFPS id of the best weapon to take: the first enabled one in m_Weapons, other than the
	/// Paralyzer, with rounds loaded or carried; 0 when there is none.
	/// </summary>
	public int FindBestWeaponUCID()
	{
		WeaponDefs.WeaponHolder best = m_Weapons.Find(w => w.m_Enabled && w.m_WeaponID != WeaponDefs.WeaponID.Paralyzer && w.m_Ammo + w.m_AmmoInClip > 0);
		return best != null ? best.m_UC_ID : 0;
	}

	/// <summary>
	/// Moves up to inCount carried rounds of the weapon inID into its clip; returns the rounds moved.
	/// </summary>
	public int MoveAmmoToClip(WeaponDefs.WeaponID inID, int inCount)
	{
		WeaponDefs.WeaponHolder weapon = GetWeapon(inID);
		if (weapon == null)
			return 0;
		int moved = Mathf.Min(inCount, weapon.m_Ammo);
		weapon.m_Ammo -= moved;
		weapon.m_AmmoInClip += moved;
		return moved;
	}

	public delegate void OnInventoryLoadedDelegate();

	/// <summary>
	/// Raised when the player's inventory is loaded, as the player starts in the level.
	/// </summary>
	public static event OnInventoryLoadedDelegate OnInventoryLoaded;

	void Start()
	{
		if (OnInventoryLoaded != null)
			OnInventoryLoaded();
	}
}
