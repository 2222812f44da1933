/// <summary>
/// Passes the sounds that the player makes to the AI that listens: a listener registers with
/// OnSoundHeard and is told who made the sound.
/// </summary>
public static class HearManager
{
	public delegate void OnSoundHeardDelegate(vp_FPSPlayer inSource);

	public static event OnSoundHeardDelegate OnSoundHeard;

	public static void OnSoundCreated(vp_FPSPlayer inSource)
	{
		if (OnSoundHeard != null)
			OnSoundHeard(inSource);
	}
}
