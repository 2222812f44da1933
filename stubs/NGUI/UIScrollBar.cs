// Stand-in for the NGUI plug-in (2.x): a scroll bar, its value running from 0 to 1.
using UnityEngine;

public class UIScrollBar : MonoBehaviour
{
	private float m_ScrollValue;

	public float scrollValue
	{
		get { return m_ScrollValue; }
		set { m_ScrollValue = Mathf.Clamp01(value); }
	}
}
