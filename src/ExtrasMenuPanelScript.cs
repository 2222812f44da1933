using UnityEngine;

/// <summary>
/// A panel of the extras menu (its parent's ExtrasMenuScript), with its buttons. The menu shows and
/// hides it; each button sends its click here with its GameObject.
/// </summary>
public class ExtrasMenuPanelScript : MonoBehaviour
{
	protected UIButton m_SecondBtn;
	protected ExtrasMenuScript m_parentMenuScript;

	protected virtual void Awake()
	{
		m_SecondBtn = transform.FindChild("SecondBtn").GetComponent<UIButton>();
		m_parentMenuScript = transform.parent.GetComponent<ExtrasMenuScript>();
	}

	/// <summary>
	/// NGUI button message: the button's name tells which one was clicked.
	/// </summary>
	protected void OnButtonClicked(GameObject inButton)
	{
		OnClickedBtn(inButton.name);
	}

	public virtual void OnClickedBtn(string btnName)
	{
	}

	public virtual void SetPanelActive(bool activeState)
	{
		GetComponent<UIPanel>().enabled = activeState;
	}
}
