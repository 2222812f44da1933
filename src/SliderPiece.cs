/*
 * Shows a slider segment as filled or empty by activating exactly one of its PieceFull and
 * PieceEmpty children, found in Awake.
 */
using UnityEngine;

public class SliderPiece : MonoBehaviour
{
	private Transform m_PieceEmpty;
	private Transform m_PieceFull;

	void Awake () 
	{
		m_PieceEmpty = transform.FindChild("PieceEmpty");
		m_PieceFull = transform.FindChild("PieceFull");
	}
	
	public void SetPieceActive(bool activeState)
	{
		m_PieceEmpty.gameObject.SetActive(!activeState);
		m_PieceFull.gameObject.SetActive(activeState);
	}
}
