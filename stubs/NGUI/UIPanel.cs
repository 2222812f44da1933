// Stand-in for the NGUI plug-in (2.x): a panel that holds widgets, with its alpha and clip range.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public float alpha = 1f;
	public Vector4 clipRange;
}
