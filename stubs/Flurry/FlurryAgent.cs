// Stand-in for the Flurry analytics plug-in, with the game's button-event call. Nothing is sent:
// each event is recorded in memory, with its parameters, in the order it was logged.
using System.Collections.Generic;

public class FlurryAgent
{
	public static readonly FlurryAgent Instance = new FlurryAgent();

	public readonly List<KeyValuePair<string, Dictionary<string, string>>> LoggedEvents = new List<KeyValuePair<string, Dictionary<string, string>>>();

	static FlurryAgent() { UnityEngine.EngineLoop.OnReset(() => Instance.LoggedEvents.Clear()); }

	public void LogEvent_Button(string inEventName, Dictionary<string, string> inParameters)
	{
		LoggedEvents.Add(new KeyValuePair<string, Dictionary<string, string>>(inEventName, inParameters));
	}
}
