// Stand-in for the NGUI plug-in (2.x), as the game modified it (thumb press, drag and enable can be
// overridden): a slider with a thumb and a value from 0 to 1. The thumb's press comes through its
// UIEventListener; there is no pointer, so a drag has no position to read.
using UnityEngine;

public class UISlider : MonoBehaviour
{
	public Transform thumb;

	private float m_SliderValue;

	public float sliderValue
	{
		get { return m_SliderValue; }
		set { m_SliderValue = Mathf.Clamp01(value); }
	}

	private void Start()
	{
		if (thumb != null)
			UIEventListener.Get(thumb.gameObject).onPress = OnPressThumb;
	}

	protected virtual void OnEnable()
	{
	}

	protected virtual void OnPressThumb(GameObject go, bool pressed)
	{
		if (pressed)
			UpdateDrag();
	}

	protected virtual void UpdateDrag()
	{
	}
}
