using UnityEngine;

/// <summary>
/// The MonoBehaviour that uScript nodes run their coroutines on: created on first use, kept across
/// level loads.
/// </summary>
public class UScriptUtilityBehavior : MonoBehaviour
{
	private static UScriptUtilityBehavior m_THIS;

	public static UScriptUtilityBehavior Get()
	{
		if (m_THIS == null)
		{
			GameObject go = new GameObject("UScriptUtilityBehavior");
			Object.DontDestroyOnLoad(go);
			m_THIS = go.AddComponent<UScriptUtilityBehavior>();
		}
		return m_THIS;
	}
}
