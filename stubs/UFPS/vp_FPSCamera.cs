// Stand-in for the UFPS plug-in's first-person camera (vp_FPSCamera): it knows the weapon in the
// player's hands (0 is none). Nothing is drawn and no weapon model is shown.
using UnityEngine;

public class vp_FPSCamera : MonoBehaviour
{
	float m_Yaw;
	float m_EarthQuakeEndTime;
	Vector2 m_EarthQuakeStrength;
	Vector3 m_EarthQuakeOffset;

	public int CurrentWeaponID { get; set; }

	/// <summary>The view's turn around the up axis, in degrees (tweened by name): it turns the
	/// player that holds the camera.</summary>
	public float Yaw
	{
		get { return m_Yaw; }
		set
		{
			m_Yaw = value;
			(transform.parent != null ? transform.parent : transform).rotation = Quaternion.Euler(0f, value, 0f);
		}
	}

	/// <summary>
	/// An earthquake: each frame the camera stands at a random offset from its place, up to inX
	/// sideways and inY upwards, for inDuration seconds or until StopEarthQuake. The last two values
	/// (1 and 0 from the callers) are not used by this stand-in.
	/// </summary>
	public void DoEarthQuake(float inX, float inY, float inDuration, float inFactor, float inRoll)
	{
		m_EarthQuakeStrength = new Vector2(inX, inY);
		m_EarthQuakeEndTime = Time.time + inDuration;
	}

	public void StopEarthQuake()
	{
		m_EarthQuakeEndTime = 0f;
	}

	void Update()
	{
		transform.localPosition -= m_EarthQuakeOffset;
		m_EarthQuakeOffset = Vector3.zero;
		if (Time.time < m_EarthQuakeEndTime)
			m_EarthQuakeOffset = new Vector3(Random.Range(-m_EarthQuakeStrength.x, m_EarthQuakeStrength.x), Random.Range(-m_EarthQuakeStrength.y, m_EarthQuakeStrength.y), 0f);
		transform.localPosition += m_EarthQuakeOffset;
	}
}
