using UnityEngine;

/// <summary>
/// The game's sounds: enemy voices by enemy type, and music.
/// </summary>
public static class AudioManager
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
}
