/// <summary>
/// Remembers whether the player was signed in at start, to sign in again later.
/// </summary>
public class GoogleReconnector
{
	public static bool m_WasSignedIn;
}
