using UnityEngine;

/// <summary>
/// 2D effects on the player's view.
/// </summary>
public static class G2DExtensions
{
	/// <summary>
	/// Shows the blood sprite inType at a random place of the screen, inScale times its size, for
	/// inDuration seconds. Nothing is shown without the HUD's BloodSprites.
	/// </summary>
	public static void CreateBlood(BloodSprites.Type inType, float inScale, float inDuration)
	{
		if (BloodSprites.m_THIS == null)
			return;

		Transform sprite = BloodSprites.m_THIS.m_Sprites[(int)inType].transform;
		GameObject blood = Object.Instantiate(sprite.gameObject) as GameObject;
		blood.transform.parent = sprite.parent;
		blood.transform.localPosition = new Vector3(Random.Range(-0.5f, 0.5f) * Screen.width, Random.Range(-0.5f, 0.5f) * Screen.height, 0.0f);
		blood.transform.localScale = inScale * sprite.localScale;
		blood.SetActive(true);
		Object.Destroy(blood, inDuration);
	}
}
