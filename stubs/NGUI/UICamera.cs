// Stand-in for the NGUI plug-in (2.x): the camera that sends touch and mouse events to the widgets.
// There is no pointer: the host sets the selected object (the button pressed) and sends its message.
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public static GameObject selectedObject;
}
