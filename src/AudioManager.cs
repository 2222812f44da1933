using UnityEngine;

/// <summary>
/// The game's sounds: enemy voices by enemy type, and music. The enemy voices are played by the
/// AudioManager object of the scene, whose m_EnemySounds hold the clips of each EnemyType.
/// </summary>
public class AudioManager : MonoBehaviour
{
	public enum EnemyType
	{
		Default,
		Wagner,
	}
	
	public enum MusicType
	{
		Ambient,
	}

	/// <summary>
	/// The voices of one enemy type: one of each kind is picked at random.
	/// </summary>
	[System.Serializable]
	public class EnemySounds
	{
		public AudioClip[] m_Attack;
		public AudioClip[] m_Death;
		public AudioClip[] m_Moving;
	}

	static AudioManager m_THIS;

	/// <summary>
	/// Indexed by EnemyType.
	/// </summary>
	public EnemySounds[] m_EnemySounds;

	void Awake()
	{
		m_THIS = this;
	}

	public static void PlayAttack(Transform inTransform, EnemyType inEnemyType)
	{
		if (m_THIS != null)
			Play(m_THIS.m_EnemySounds[(int)inEnemyType].m_Attack, inTransform);
	}

	public static void PlayDeath(Transform inTransform, EnemyType inEnemyType)
	{
		if (m_THIS != null)
			Play(m_THIS.m_EnemySounds[(int)inEnemyType].m_Death, inTransform);
	}

	/// <summary>
	/// Plays a walking sound and returns its clip; null when there is none.
	/// </summary>
	public static AudioClip PlayMoving(Transform inTransform, EnemyType inEnemyType)
	{
		return m_THIS != null ? Play(m_THIS.m_EnemySounds[(int)inEnemyType].m_Moving, inTransform) : null;
	}

	private static AudioClip Play(AudioClip[] inClips, Transform inTransform)
	{
		if (inClips == null || inClips.Length == 0)
			return null;
		AudioClip clip = inClips[Random.Range(0, inClips.Length)];
		AudioSource.PlayClipAtPoint(clip, inTransform.position);
		return clip;
	}
}
