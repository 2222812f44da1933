// Stand-in for the UFPS plug-in (vp_FPSPlayer), with the game's additions: the player's hit points.
// Setting them tells the HUD through PlayerStatus.OnHPChanged, and their fall to 0 raises
// PlayerStatus.OnDeath. Damage that the Destruction on the player's object receives lowers them and
// shows the HUD's hit indicator of the side it came from. SetWeapon puts the weapon in the camera's
// hands (vp_FPSCamera) and makes it the inventory's current weapon. Movement and weapon models are
// not rebuilt.
using UnityEngine;

public class vp_FPSPlayer : MonoBehaviour
{
	public float m_MaxHP = 100f;
	float m_HP = 100f;

	public float GetHP()
	{
		return m_HP;
	}

	public void SetHP(float inHP)
	{
		bool wasAlive = m_HP > 0f;
		m_HP = inHP;
		PlayerStatus.HPChanged(m_HP, m_MaxHP);
		if (wasAlive && m_HP <= 0f)
			PlayerStatus.Died();
	}

	void OnEnable()
	{
		Destruction life = GetComponent<Destruction>();
		if (life != null)
			life.OnDamageReceivedEvent += OnDamageReceived;
	}

	void OnDisable()
	{
		Destruction life = GetComponent<Destruction>();
		if (life != null)
			life.OnDamageReceivedEvent -= OnDamageReceived;
	}

	bool OnDamageReceived(Destruction inSender, float inDamage, Destruction.DamageType inDamageType, float inActualSP, float inActualHP, Destruction.HitInfo inSource, bool inResend)
	{
		SetHP(Mathf.Max(m_HP - inDamage, 0f));
		GUISpriteManager.ShowCornerHit(transform, inSource.m_Direction);
		return true;
	}

	/// <summary>
	/// The player's camera, which holds the weapons.
	/// </summary>
	public vp_FPSCamera Camera
	{
		get { return GetComponentInChildren<vp_FPSCamera>(); }
	}

	/// <summary>
	/// Switches to the weapon inWeaponID (0 is none), and the inventory's current weapon to the one
	/// of that UFPS id; the switch is not animated here.
	/// </summary>
	public void SetWeapon(int inWeaponID, bool inAnimated)
	{
		Camera.CurrentWeaponID = inWeaponID;
		PlayerInventory inventory = GetComponent<PlayerInventory>();
		WeaponDefs.WeaponHolder weapon = inventory != null ? inventory.m_Weapons.Find(w => w.m_UC_ID == inWeaponID) : null;
		if (weapon != null)
			inventory.CurrentWeapon = weapon.m_WeaponID;
	}

	/// <summary>
	/// The player's controller, which moves the player (vp_FPSController).
	/// </summary>
	public vp_FPSController Controller
	{
		get { return GetComponent<vp_FPSController>(); }
	}
}
