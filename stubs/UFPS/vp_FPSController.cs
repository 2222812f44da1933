// Stand-in for the UFPS plug-in's character controller (vp_FPSController): an external force
// moves the player each physics step and dies away. Walking, jumping and collisions are not rebuilt.
using UnityEngine;

public class vp_FPSController : MonoBehaviour
{
	Vector3 m_ExternalForce;

	public void AddForce(float inX, float inY, float inZ)
	{
		AddForce(new Vector3(inX, inY, inZ));
	}

	public void AddForce(Vector3 inForce)
	{
		m_ExternalForce += inForce;
	}

	void FixedUpdate()
	{
		transform.position += m_ExternalForce;
		m_ExternalForce *= 0.9f;
	}
}
