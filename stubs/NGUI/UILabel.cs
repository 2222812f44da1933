// Stand-in for the NGUI plug-in (2.x): a text label. The text keeps NGUI's colour markup ("[ff0000]").
using UnityEngine;

public class UILabel : UIWidget
{
	public string text = string.Empty;
	public Color effectColor = Color.black;
}
