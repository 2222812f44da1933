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

	int m_Money;
	WeaponDefs.WeaponID m_CurrentWeapon = WeaponDefs.WeaponID.Hands;
	bool m_CurrentWeaponCanHit = true;
	bool m_CurrentWeaponZoomed;

	public int GetMoney()
	{
		return m_Money;
	}

	public void AddMoney(int inAmount)
	{
		m_Money += inAmount;
		if (OnMoneyChanged != null)
			OnMoneyChanged(m_Money);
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
}
