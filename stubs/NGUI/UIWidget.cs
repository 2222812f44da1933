// Stand-in for the NGUI plug-in (2.x): the base of the drawn widgets. Nothing is drawn; a widget
// keeps its colour and placement so that the scripts can set and read them.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;

	public float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}

	public virtual void MakePixelPerfect() { }
}
