using UnityEngine;

/// <summary>
/// The level's music, on one object of the scene: its AudioSource loops the ambient music of the
/// type asked for, m_AmbientMusic holding one clip per AudioManager.MusicType.
/// </summary>
public class MusicManager : MonoBehaviour
{
	static MusicManager m_THIS;

	public AudioClip[] m_AmbientMusic;

	void Awake()
	{
		m_THIS = this;
	}

	/// <summary>
	/// Switches the music to the ambient music inType; nothing happens without a MusicManager.
	/// </summary>
	public static void PlayAmbientMusic(AudioManager.MusicType inType)
	{
		if (m_THIS == null)
			return;
		AudioSource source = m_THIS.audio;
		source.clip = m_THIS.m_AmbientMusic[(int)inType];
		source.loop = true;
		source.Play();
	}
}
