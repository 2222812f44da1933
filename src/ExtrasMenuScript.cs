using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The extras menu: the weapon lists and the purchase panel, with the player's money and gold.
/// </summary>
public class ExtrasMenuScript : MonoBehaviour
{
	public UILabel m_MoneyLbl;
	public UILabel m_GoldsLbl;
	public List<GameObject> m_WeaponLists = new List<GameObject>();
	public List<UIAtlas> m_WeaponAtlases = new List<UIAtlas>();

	public void UpdateGoldsLabel()
	{
		m_GoldsLbl.text = GoldWrapper.GetGold().ToString();
	}

	public void UpdateMoney()
	{
		// the menus have no player: the money is read from the saved data
		m_MoneyLbl.text = SlotManager.GetIntLocal(PlayerInventory.KEY_MONEY, 0).ToString("$### ### ###");
	}

	public void HideWeaponLists()
	{
		m_WeaponLists.ForEach(list => list.SetActive(false));
	}

	/// <summary>
	/// The atlas that holds the sprite named inSpriteName; null when none does.
	/// </summary>
	public UIAtlas GetWeaponAtlasByName(string inSpriteName)
	{
		return m_WeaponAtlases.Find(atlas => atlas.GetSprite(inSpriteName) != null);
	}
}
