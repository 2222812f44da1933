using System.Collections;
using UnityEngine;

public class DeactivateAfterAnimation : MonoBehaviour
{
	protected Animation m_Animation;

	public GameObject[] m_Deactivate;

	private void Awake()
	{
		// Caches the Animation component on this object.
		m_Animation = animation;
	}

	private IEnumerator Start()
	{
		// Waits one frame before polling isPlaying.
		yield return null;
		while (m_Animation.isPlaying)
		{
			yield return null;
		}
		// Once playback stops, deactivates every listed object.
		foreach (GameObject target in m_Deactivate)
		{
			target.SetActive(false);
		}
	}
}
