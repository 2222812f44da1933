// Stand-in for the NGUI plug-in (2.x): a panel dragged by touch or mouse, with its scroll bars.
// Nothing is drawn and there is no pointer, so there are no scroll bars to move; the host drags the
// panel with Drag.
using UnityEngine;

public class UIDraggablePanel : MonoBehaviour
{
	public delegate void OnDragFinished();

	public OnDragFinished onDragFinished;

	/// <summary>Widgets have no size here, so the content has no bounds to keep within the clip.</summary>
	public void RestrictWithinBounds(bool inInstant)
	{
	}

	/// <summary>Host control: the pointer drags the panel by inDelta, its clip staying in place, and lets go.</summary>
	public void Drag(Vector3 inDelta)
	{
		transform.localPosition += inDelta;
		UIPanel panel = GetComponent<UIPanel>();
		Vector4 clip = panel.clipRange;
		clip.x -= inDelta.x;
		clip.y -= inDelta.y;
		panel.clipRange = clip;
		if (onDragFinished != null)
			onDragFinished();
	}

	public void UpdateScrollbars(bool inRecalculateBounds)
	{
	}
}
