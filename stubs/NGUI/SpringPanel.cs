// Stand-in for the NGUI plug-in (2.x): springs its panel towards the target position, moving the
// panel's clip the other way so that the visible window stays in place, and calls onFinished there.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
	public delegate void OnFinished();

	public Vector3 target = Vector3.zero;

	public OnFinished onFinished;

	private float m_Strength = 10f;

	/// <summary>Starts springing go's panel to pos, with no finish callback until one is set.</summary>
	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel spring = go.GetComponent<SpringPanel>();
		if (spring == null)
			spring = go.AddComponent<SpringPanel>();
		spring.target = pos;
		spring.m_Strength = strength;
		spring.onFinished = null;
		spring.enabled = true;
		return spring;
	}

	private void Update()
	{
		Vector3 before = transform.localPosition;
		Vector3 after = Vector3.Lerp(before, target, m_Strength * Time.deltaTime);
		// Within a hundredth of a unit the panel is there.
		bool arrived = (after - target).magnitude < 0.01f;
		if (arrived)
			after = target;
		transform.localPosition = after;
		UIPanel panel = GetComponent<UIPanel>();
		if (panel != null)
		{
			Vector4 clip = panel.clipRange;
			clip.x -= after.x - before.x;
			clip.y -= after.y - before.y;
			panel.clipRange = clip;
		}
		if (arrived)
		{
			enabled = false;
			if (onFinished != null)
				onFinished();
		}
	}
}
