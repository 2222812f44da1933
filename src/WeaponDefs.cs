/// <summary>
/// The weapons' definitions.
/// </summary>
public class WeaponDefs
{
	public enum WeaponID
	{
		Hands,
		Paralyzer,
		ChainSaw,
		TripMine,
	}

	public enum WeaponSize
	{
		Small,
		Large,
	}

	/// <summary>
	/// A weapon in the player's inventory: its id, its size, its UFPS weapon id (m_UC_ID) and
	/// whether it is active.
	/// </summary>
	[System.Serializable]
	public class WeaponHolder
	{
		public WeaponID m_WeaponID;
		public WeaponSize m_WeaponSize;
		public int m_UC_ID;
		public bool m_Enabled;
		/// <summary>
		/// The rounds the player carries for it, and those loaded in its clip.
		/// </summary>
		public int m_Ammo;
		public int m_AmmoInClip;
	}
}
