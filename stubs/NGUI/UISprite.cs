// Stand-in for the NGUI plug-in (2.x): a sprite from an atlas, named by its sprite name.
using UnityEngine;

public class UISprite : UIWidget
{
	public UIAtlas atlas;
	public string spriteName = string.Empty;
}
