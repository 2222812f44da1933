// Stand-in for the NGUI plug-in (2.x): the component that anchors its object to a side of the screen,
// moved by an offset relative to the screen size. Nothing is placed here; it holds the offset.
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
	public Vector2 relativeOffset = Vector2.zero;
}
