using System.Collections;
using UnityEngine;

public class DeactivateAfterAnimation : MonoBehaviour
{
	protected Animation m_Animation;

	public GameObject[] m_Deactivate;

	private void Awake()
	{
		m_Animation = base.animation;
	}

	private IEnumerator Start()
	{
		// Wait a frame so playback started this frame counts.
		yield return null;
		while (m_Animation.isPlaying)
		{
			yield return null;
		}
		GameObject[] deactivate = m_Deactivate;
		foreach (GameObject gameObject in deactivate)
		{
			// A null entry throws, leaving later ones active.
			gameObject.SetActive(false);
		}
	}
}
