using UnityEngine;

/// <summary>
/// The screen blood of the HUD: m_Sprites hold an inactive sprite of each Type, which
/// G2DExtensions.CreateBlood copies onto the player's view.
/// </summary>
public class BloodSprites : MonoBehaviour
{
	public enum Type
	{
		BloodSplash,
	}

	public static BloodSprites m_THIS;

	/// <summary>
	/// Indexed by Type.
	/// </summary>
	public UISprite[] m_Sprites;

	void Awake()
	{
		m_THIS = this;
	}
}
