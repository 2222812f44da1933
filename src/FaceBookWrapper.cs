/// <summary>
/// The game's wrapper over Facebook.
/// </summary>
public static class FaceBookWrapper
{
	public static void Init(System.Action inOnInitComplete, System.Action<bool> inOnHideUnity)
	{
		Facebook.Init(inOnInitComplete, inOnHideUnity);
	}
}
