// Stand-in for the NGUI plug-in (2.x): lays its children out in a column (or a row), one cell apart.
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }

	public Arrangement arrangement = Arrangement.Vertical;

	public float cellWidth = 200f;

	private float m_CellHeight = 200f;

	/// <summary>Places the active children one under another (or one right of another), in their order under the grid.</summary>
	public void Reposition()
	{
		int row = 0;
		for (int i = 0; i < transform.childCount; ++i)
		{
			Transform child = transform.GetChild(i);
			if (!child.gameObject.activeSelf)
				continue;
			if (arrangement == Arrangement.Horizontal)
				child.localPosition = new Vector3(cellWidth * row, 0f, child.localPosition.z);
			else
				child.localPosition = new Vector3(0f, -m_CellHeight * row, child.localPosition.z);
			++row;
		}
	}
}
