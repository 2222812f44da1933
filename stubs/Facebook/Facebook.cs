// Stand-in for the Facebook SDK: a service, not rebuilt. Init only marks the SDK as initialised
// and answers the caller's callback.
using System;

public static class Facebook
{
	public static bool IsInitialized { get; private set; }

	static Facebook() { UnityEngine.EngineLoop.OnReset(() => IsInitialized = false); }

	public static void Init(Action inOnInitComplete, Action<bool> inOnHideUnity)
	{
		IsInitialized = true;
		if (inOnInitComplete != null)
			inOnInitComplete();
	}
}
