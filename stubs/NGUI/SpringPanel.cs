// Stand-in for the NGUI plug-in (2.x): springs its panel towards the target position.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
	public Vector3 target = Vector3.zero;

	private float m_Strength = 10f;

	private void Update()
	{
		transform.localPosition = Vector3.Lerp(transform.localPosition, target, m_Strength * Time.deltaTime);
		if (transform.localPosition == target)
			enabled = false;
	}
}
