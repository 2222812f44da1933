using UnityEngine;

/// <summary>
/// An entry of the shop's purchase list; the selected entry shows its highlight.
/// </summary>
public class PurchaseItemScript : MonoBehaviour
{
	public GameObject m_Highlight;

	public void SetActive(bool inActive)
	{
		m_Highlight.SetActive(inActive);
	}
}
