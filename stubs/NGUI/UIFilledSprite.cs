// Stand-in for the NGUI plug-in (2.x): a sprite drawn only up to a filled share, 0 to 1.

public class UIFilledSprite : UISprite
{
	public float fillAmount = 1f;
}
