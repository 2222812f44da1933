using System;
using System.Collections;
using UnityEngine;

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

	/// <summary>
	/// Shows for a short moment the sprite of the side, seen from inPlayer, that a blow going in
	/// inDirection came from: the front is Top, behind is Bottom. A side with no sprite is skipped.
	/// </summary>
	public static void ShowCornerHit(Transform inPlayer, Vector3 inDirection)
	{
		float right = -Vector3.Dot(inDirection, inPlayer.right);
		float front = -Vector3.Dot(inDirection, inPlayer.forward);
		CornerHitSprites.Position side;
		if (Mathf.Abs(right) > Mathf.Abs(front))
			side = right < 0f ? CornerHitSprites.Position.Left : CornerHitSprites.Position.Right;
		else
			side = front > 0f ? CornerHitSprites.Position.Top : CornerHitSprites.Position.Bottom;

		UISprite sprite = m_CornerHitSprites[(int)side];
		if (sprite == null)
			return;
		sprite.enabled = true;
		sprite.StopAllCoroutines();
		sprite.StartCoroutine(HideCornerHit(sprite));
	}

	static IEnumerator HideCornerHit(UISprite inSprite)
	{
		yield return new WaitForSeconds(0.5f);
		inSprite.enabled = false;
	}
}
