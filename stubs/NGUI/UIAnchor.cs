// Stand-in for the NGUI plug-in (2.x): anchors its object to a side of the screen, moved by an offset
// relative to the screen size.
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
	public Vector2 relativeOffset = Vector2.zero;
}
