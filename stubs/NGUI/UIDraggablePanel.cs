// Stand-in for the NGUI plug-in (2.x): a panel dragged by touch or mouse, with its scroll bars.
// Nothing is drawn and there is no pointer, so there are no scroll bars to move.
using UnityEngine;

public class UIDraggablePanel : MonoBehaviour
{
	public void UpdateScrollbars(bool recalculateBounds)
	{
	}
}
