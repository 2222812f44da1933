using UnityEngine;
using System.Collections;

public class TripMineShooter : vp_FPSShooter
{
    private Vector3 m_LastValidPosition = Vector3.zero;
	private Vector3	m_LastValidNormal	= Vector3.zero;
	
	private bool	m_AllowPlacement	= false;
	
	private int		m_TripMineCoroutineID;

	private bool	m_ProjectileFired;

    #region Init
    protected void Awake()
    {
        m_BulletPoolSize = 5;
        m_ShellPoolSize = 1;
        
        base.Awake();
    }
	#endregion

	#region Enable/Disable
	// ------------------------------------------------------------------
    /// <summary>
    /// Called when the game object enables.
    /// </summary>
    // ------------------------------------------------------------------
    private void OnEnable()
    {
        base.OnEnable();
		
		// Each enable starts a new ID; coroutines holding an older ID stop at their next check.
		StartCoroutine(HandleTripMineUsability(++m_TripMineCoroutineID));
    }


    // ------------------------------------------------------------------
    /// <summary>
    /// Called when the game object disables.
    /// </summary>
    // ------------------------------------------------------------------
    private void OnDisable()
    {
        base.OnDisable();
		// Bumping the ID makes the running usability and wall-detection loops exit.
		m_TripMineCoroutineID++;
    }
	#endregion
	
    #region Utilities
    /// <summary>
    /// Always reports zero rounds loaded; the clip is filled one round at a time in
    /// HandleTripMineUsability.
    /// </summary>
    public override int Reload( int ammoCount )
    {
        return 0;
    }
	#endregion

	#region Firing
	// ------------------------------------------------------------------
	/// <summary>
	/// Called every time a character using this wepaon press the shoot button
	/// </summary>
	// ------------------------------------------------------------------
	public override bool Fire( vp_FPSPlayer inOwner, out bool outNeedReload )
	{
		outNeedReload = false;
		
		// Firing is refused until the wall raycast has found a surface within 2 units.
		if ( !m_AllowPlacement )
			return false;

		// Cleared before firing so SwitchBackWeapon waits for this shot's FireProjectile, not an
		// earlier one.
		m_ProjectileFired = false;
		
		bool result = base.Fire( inOwner, out outNeedReload );

		if (result)
		{
			StartCoroutine( SwitchBackWeapon() );
		}
		
		return result;
	}

	// ------------------------------------------------------------------
	/// <summary>
	/// Check trap release and disable player control
	/// </summary>
	// ------------------------------------------------------------------
	IEnumerator SwitchBackWeapon()
	{
		yield return null;	//wait a bit until the animation starts

		EnableControl(false);
		
		// Control is restored after 3 seconds even if FireProjectile never runs.
		float time_out = Time.time + 3.0f;

		while (!m_ProjectileFired && Time.time < time_out)
			yield return null;

		EnableControl(true);
		
		yield return StartCoroutine( TimeManager.WaitForSecondsPlayerCompensated(0.5f) );

		//Select best weapon
		if (PlayerStatus.Inventory != null)
		{
			PlayerStatus.Player.SetWeapon( PlayerStatus.Inventory.FindBestWeaponUCID(), true );
		}
	}
	
	// ------------------------------------------------------------------
	/// <summary>
	/// Animation layer calls this method at the right moment for firinf.
	/// The bullets always fire in the areas of the muzzle's current
	/// position & direction.
	/// </summary>
	// ------------------------------------------------------------------
	protected override void FireProjectile( bool inIsAiming )
	{
        // Set before the prefab check so SwitchBackWeapon stops waiting even when nothing is
        // spawned.
        m_ProjectileFired = true;
		
		if ( ProjectilePrefab == null )
			return;

		// Asking for a bullet grenade object from the pool
		Quaternion bulletRot	= Quaternion.LookRotation( m_LastValidNormal );
		// The mine spawns at the last ray hit, its forward axis along the surface normal.
		GameObjectPool.GameObjectHolder holder = m_BulletPool.Acquire( m_LastValidPosition, bulletRot, false);
		if (holder != null)
		{
			// Check that all the components are set properly
			vp_Bullet scriptBullet = (vp_Bullet)holder.Monobehavior;
			
			//Increase Statisitcs
			PlayerStatus.MissionStatistic.m_Shooting.ShotsFired++;

			scriptBullet.AimedBulled = true;
			scriptBullet.Owner	= PlayerStatus.Player.gameObject;
			scriptBullet.OwnerBrain = PlayerStatus.Player;

			// Turn on bullet and assign all the informations it needs to run
			holder.Activate();
		}
		
		//Switch to best weapon
		FindBestWeapon();
	}
	#endregion
	
	#region Coroutines
	// ------------------------------------------------------------------
	/// <summary>
	/// Check if player has enough ammo, then play reload anim
	/// </summary>
	// ------------------------------------------------------------------
	IEnumerator HandleTripMineUsability(int inTripMineCoroutineID)
	{
		// An empty clip pulls a single round from the inventory; if none moves, the weapon is
		// swapped away.
		if (AmmoCount <= 0)
		{
			int ammoused = PlayerStatus.Inventory.MoveAmmoToClip( m_Weapon.m_WeaponID, 1 );
			if (ammoused == 0)
			{
				// Waits one frame before the weapon switch.
				yield return null;
				RecoverWhileNoAmmo();
				yield break;
			}
		}

		m_AnimationObject.Play(m_AnimationReloadName);

        // For example, a 1.2 s reload clip at ReloadSpeed 2 gives 0.6 s.
        AmmoReloadTime = m_AnimationReload.length / ReloadSpeed;
        m_AnimationReload.speed = ReloadSpeed;
        TimeManager.RegisterPlayerObject(m_AnimationReload, false);

        // Ends at the allowed fire time or when a newer enable supersedes this run.
        while (Time.time < m_NextAllowedFireTime && m_TripMineCoroutineID == inTripMineCoroutineID)
			yield return null;

		if (m_TripMineCoroutineID != inTripMineCoroutineID)
			yield break;

		StartCoroutine(HandleWallDetection( inTripMineCoroutineID ));
	}

	// ------------------------------------------------------------------
	/// <summary>
	/// Method for enable/disable player control
	/// </summary>
	// ------------------------------------------------------------------
	void EnableControl( bool inEnable )
	{
		ControllerManager.MovingEnabled = inEnable;
		ControllerManager.LookingEnabled = inEnable;
		ControllerManager.AbilityEnabled = inEnable;
	}
	
	IEnumerator HandleWallDetection( int inTripMineCoroutineID )
	{
		Transform camera_tr = null;
		if (PlayerStatus.Player != null && PlayerStatus.Player.Camera != null)
		{
			camera_tr = PlayerStatus.Player.Camera.transform;
		}
		
        while (m_TripMineCoroutineID == inTripMineCoroutineID && camera_tr != null)
		{
			RaycastHit rhit;

			// The ray reaches 2 units; the mask 1 | 1 << 20 selects layers 0 and 20.
			bool res = Physics.Raycast(	camera_tr.position, 
										camera_tr.forward,
										out rhit, 
										2.0f, 
										1 | 1 << 20 );		//default | level_geometry 

			// Rewritten every frame; the point and normal matter only while placement is allowed.
			m_AllowPlacement	= res;
			m_LastValidPosition = rhit.point;
			m_LastValidNormal	= rhit.normal;
        
        	yield return null;
        }
    }
	
	void RecoverWhileNoAmmo()
	{
		//Choose another weapon
		if (PlayerStatus.Inventory != null)
		{
			//Find other weapon
			int rec_weapon_ucid = PlayerStatus.Inventory.FindBestWeaponUCID();

			// An ID above zero is a usable weapon; otherwise the Paralyzer is selected.
			if (rec_weapon_ucid > 0)
			{
				PlayerStatus.Player.SetWeapon( rec_weapon_ucid, true );
			}
			else
			{
				//else switch back to paralyzer
				PlayerStatus.Player.SetWeapon( PlayerStatus.Inventory.GetWeapon( WeaponDefs.WeaponID.Paralyzer ).m_UC_ID, false ); 
			}
		}
	}
	
	void FindBestWeapon()
	{
		//Choose another weapon
		if (PlayerStatus.Inventory != null)
		{
			//Find other weapon
			int rec_weapon_ucid = PlayerStatus.Inventory.FindBestWeaponUCID();

			if (rec_weapon_ucid > 0)
			{
				PlayerStatus.Player.SetWeapon( rec_weapon_ucid, true );
			}
			else
			{
				//else switch back to paralyzer
				PlayerStatus.Player.SetWeapon( PlayerStatus.Inventory.GetWeapon( WeaponDefs.WeaponID.Paralyzer ).m_UC_ID, false ); 
			}
		}
	}
	#endregion	
	
	#region No Hears
	// ------------------------------------------------------------------
    /// <summary>
    /// Overriders this method for shooters that doesn't make any noise!
    /// </summary>
    // ------------------------------------------------------------------
    protected override void NotifyHearManager(vp_FPSPlayer inOwner) 
	{
		
	}
	#endregion
}
