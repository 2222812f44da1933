// Stand-in for the UFPS plug-in (vp_FPSPlayer), with the game's additions: the player's hit points.
// Setting them tells the HUD through PlayerStatus.OnHPChanged. Movement, camera and weapons are not
// rebuilt.
using UnityEngine;

public class vp_FPSPlayer : MonoBehaviour
{
	public float m_MaxHP = 100f;
	float m_HP = 100f;

	public float GetHP()
	{
		return m_HP;
	}

	public void SetHP(float inHP)
	{
		m_HP = inHP;
		PlayerStatus.HPChanged(m_HP, m_MaxHP);
	}
}
