// Stand-in for the NGUI plug-in (2.x): a button, which takes clicks while its collider is enabled.
// There is no pointer: the host sends the click's message.
using UnityEngine;

public class UIButton : MonoBehaviour
{
	public bool isEnabled
	{
		get { Collider c = collider; return c != null && c.enabled; }
		set { Collider c = collider; if (c != null) c.enabled = value; }
	}
}
