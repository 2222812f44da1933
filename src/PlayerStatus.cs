using UnityEngine;

/// <summary>
/// The player's state as the HUD and the nodes see it: the player, the inventory, and the events of
/// HP and weapon spread.
/// </summary>
public static class PlayerStatus
{
	public delegate void OnHPChangedDelegate(float inActHP, float inMaxHP);
	public delegate void OnWeaponImprecisionChangedDelegate(float inImprecision);
	public delegate void OnDeathDelegate();

	public static event OnHPChangedDelegate OnHPChanged;

	/// <summary>
	/// The current weapon's spread in degrees; negative when it is not known.
	/// </summary>
	public static event OnWeaponImprecisionChangedDelegate OnWeaponImprecisionChanged;

	/// <summary>
	/// Raised when the player dies.
	/// </summary>
	public static event OnDeathDelegate OnDeath;

	static MissionStatistic m_MissionStatistic = new MissionStatistic();

	/// <summary>
	/// The player of the level: the object tagged "Player".
	/// </summary>
	public static vp_FPSPlayer Player
	{
		get
		{
			GameObject player = GameObject.FindGameObjectWithTag("Player");
			return player != null ? player.GetComponent<vp_FPSPlayer>() : null;
		}
	}

	/// <summary>
	/// The player's inventory; null while there is no player.
	/// </summary>
	public static PlayerInventory Inventory
	{
		get
		{
			vp_FPSPlayer player = Player;
			return player != null ? player.GetComponent<PlayerInventory>() : null;
		}
	}

	/// <summary>
	/// Raises OnHPChanged; called when the player's HP is set.
	/// </summary>
	public static void HPChanged(float inActHP, float inMaxHP)
	{
		if (OnHPChanged != null)
			OnHPChanged(inActHP, inMaxHP);
	}

	/// <summary>
	/// Raises OnDeath; called when the player's HP fall to 0.
	/// </summary>
	public static void Died()
	{
		if (OnDeath != null)
			OnDeath();
	}

	/// <summary>
	/// Raises OnWeaponImprecisionChanged; called by the current weapon when its spread changes.
	/// </summary>
	public static void WeaponImprecisionChanged(float inImprecision)
	{
		if (OnWeaponImprecisionChanged != null)
			OnWeaponImprecisionChanged(inImprecision);
	}

	/// <summary>
	/// The characters that the player can play.
	/// </summary>
	public enum PlayerCharacter
	{
	}

	/// <summary>
	/// The level being played: the loaded scene, whose name is the level's.
	/// </summary>
	public static LevelLoaderData.Levels CurrentLevel
	{
		get { return (LevelLoaderData.Levels)System.Enum.Parse(typeof(LevelLoaderData.Levels), Application.loadedLevelName); }
	}

	/// <summary>
	/// The statistics of the mission being played.
	/// </summary>
	public static MissionStatistic MissionStatistic
	{
		get { return m_MissionStatistic; }
	}
}
