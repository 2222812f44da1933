// Stand-in for the NGUI plug-in (2.x): when a drag of the draggable panel above it ends, springs
// that panel so that the child of this object nearest the centre of the panel's clip is centred,
// and calls onFinished once the panel is there.
using UnityEngine;

public class UICenterOnChild : MonoBehaviour
{
	public SpringPanel.OnFinished onFinished;

	private GameObject m_CenteredObject;
	private UIDraggablePanel m_Drag;

	public GameObject centeredObject { get { return m_CenteredObject; } }

	private void Start()
	{
		m_Drag = GetComponentInParent<UIDraggablePanel>();
		m_Drag.onDragFinished += Recenter;
	}

	public void Recenter()
	{
		Transform panel = m_Drag.transform;
		Vector4 clip = m_Drag.GetComponent<UIPanel>().clipRange;
		Vector3 centre = new Vector3(clip.x, clip.y, 0f);
		Transform closest = null;
		Vector3 closestOffset = Vector3.zero;
		foreach (Transform child in transform)
		{
			if (!child.gameObject.activeSelf)
				continue;
			Vector3 offset = panel.InverseTransformPoint(child.position) - centre;
			offset.z = 0f;
			if (closest == null || offset.sqrMagnitude < closestOffset.sqrMagnitude)
			{
				closest = child;
				closestOffset = offset;
			}
		}
		if (closest == null)
			return;

		m_CenteredObject = closest.gameObject;
		SpringPanel.Begin(m_Drag.gameObject, panel.localPosition - closestOffset, 8f).onFinished = onFinished;
	}
}
