// Stand-in for the NGUI plug-in (2.x): lays its children out in a column, one cell apart.
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	private float m_CellHeight = 200f;

	/// <summary>Places the active children one under another, in their order under the grid.</summary>
	public void Reposition()
	{
		int row = 0;
		for (int i = 0; i < transform.childCount; ++i)
		{
			Transform child = transform.GetChild(i);
			if (!child.gameObject.activeSelf)
				continue;
			child.localPosition = new Vector3(0f, -m_CellHeight * row, child.localPosition.z);
			++row;
		}
	}
}
