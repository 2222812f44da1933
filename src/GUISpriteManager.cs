using System;

/// <summary>
/// The HUD's hit indicator sprites, one for each side the player can be hit from.
/// </summary>
public static class GUISpriteManager
{
	/// <summary>
	/// Indexed by CornerHitSprites.Position; null where none is registered.
	/// </summary>
	public static readonly UISprite[] m_CornerHitSprites = new UISprite[CornerHitSprites.POSITION_COUNT];

	public static void RegisterCornerHitSprite(UISprite inSprite, CornerHitSprites.Position inPosition)
	{
		m_CornerHitSprites[(int)inPosition] = inSprite;
	}

	public static void UnregisterAllCornerHitSprites()
	{
		Array.Clear(m_CornerHitSprites, 0, m_CornerHitSprites.Length);
	}
}
