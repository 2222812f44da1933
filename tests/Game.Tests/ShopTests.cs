/*
 * Drives the extras menu's purchase panel. It checks the shop list built from a prefab into a
 * horizontal grid, the selection of the centred item, and buying with gold or through the store,
 * with the money and gold labels and the logged analytics events. The constructor builds the menu
 * hierarchy by name: PurchaseDescLbl, PurchaseCreditsInfoLbl and SecondBtn under the panel, read
 * back by Text and ClickBuy. OpenShop has to run first in each test so the panel has started and
 * laid out its items. Item finds list entries by their "PurchaseItem N" names.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests
{
	/// <summary>
	/// Grid cell width and clip width are equal, so one item fills the visible area and item N sits
	/// at N * 300 on x.
	/// </summary>
	const float CellWidth = 300f;

	readonly GameObject m_Menu;
	readonly ExtrasMenuScript m_ExtrasMenu;
	readonly PurchaseMenuPanelScript m_Shop;
	readonly UIButton m_BuyBtn;
	readonly UIDraggablePanel m_Draggable;
	readonly UIAtlas m_WeaponAtlas;
	readonly UIAtlas m_ShopAtlas;

	static GameObject Child(GameObject inParent, string inName)
	{
		GameObject go = new GameObject(inName);
		go.transform.parent = inParent.transform;
		return go;
	}

	/// <summary>
	/// Builds an atlas whose sprite list holds only the given names; shop items are expected to
	/// pick sprite names such as Credits2 from these.
	/// </summary>
	static UIAtlas Atlas(string inName, params string[] inSprites)
	{
		UIAtlas atlas = new GameObject(inName).AddComponent<UIAtlas>();
		foreach (string sprite in inSprites)
			atlas.spriteList.Add(new UIAtlas.Sprite { name = sprite });
		return atlas;
	}

	/// <summary>The extras menu holding the purchase panel: its labels, buy button, and the draggable list of items.</summary>
	public ShopTests()
	{
		EngineLoop.Reset();
		m_Menu = new GameObject("ExtrasMenu");
		m_ExtrasMenu = m_Menu.AddComponent<ExtrasMenuScript>();
		m_ExtrasMenu.m_GoldsLbl = Child(m_Menu, "GoldsLbl").AddComponent<UILabel>();
		m_ExtrasMenu.m_MoneyLbl = Child(m_Menu, "MoneyLbl").AddComponent<UILabel>();
		// The first test expects this weapon list to be deactivated once the shop is open.
		m_ExtrasMenu.m_WeaponLists.Add(Child(m_Menu, "WeaponList"));
		m_WeaponAtlas = Atlas("WeaponAtlas", "Autoheal", "Explosive");
		m_ShopAtlas = Atlas("ShopAtlas", "Credits1", "Credits2", "Credits3", "Credits4", "Credits5", "Credits6",
			"Golds1", "Golds2", "Golds3", "Golds4", "Golds5", "Golds6");
		// Atlas order matters to the first test: weapon items show the first atlas, credit packs
		// the second.
		m_ExtrasMenu.m_WeaponAtlases.Add(m_WeaponAtlas);
		m_ExtrasMenu.m_WeaponAtlases.Add(m_ShopAtlas);

		GameObject panel = Child(m_Menu, "PurchaseMenuPanel");
		panel.AddComponent<UIPanel>();
		Child(panel, "PurchaseDescLbl").AddComponent<UILabel>();
		Child(panel, "PurchaseCreditsInfoLbl").AddComponent<UILabel>();
		GameObject buy = Child(panel, "SecondBtn");
		buy.AddComponent<Collider>();
		m_BuyBtn = buy.AddComponent<UIButton>();
		GameObject draggable = Child(panel, "PurchasesPanel");
		// Clip range is one cell wide and 400 high, matching the grid cell width below.
		draggable.AddComponent<UIPanel>().clipRange = new Vector4(0f, 0f, CellWidth, 400f);
		m_Draggable = draggable.AddComponent<UIDraggablePanel>();
		GameObject list = Child(draggable, "PurchasesList");
		UIGrid grid = list.AddComponent<UIGrid>();
		grid.arrangement = UIGrid.Arrangement.Horizontal;
		grid.cellWidth = CellWidth;
		// Centring on a child after a drag is what makes the dragged-to item the selected,
		// highlighted one in the first test.
		list.AddComponent<UICenterOnChild>();

		// The tests read the prefab's child names back: TopComponent/ItemNameLbl, MainSprite,
		// ItemInfoLbl, and Highlight, which is shown on the selected item. The item's UIPanel
		// alpha drops to 0.5 once it is bought.
		GameObject prefab = new GameObject("PurchaseItem");
		prefab.AddComponent<UIPanel>();
		prefab.AddComponent<PurchaseItemScript>().m_Highlight = Child(prefab, "Highlight");
		Child(Child(prefab, "TopComponent"), "ItemNameLbl").AddComponent<UILabel>();
		Child(prefab, "MainSprite").AddComponent<UISprite>();
		Child(prefab, "ItemInfoLbl").AddComponent<UILabel>();

		m_Shop = panel.AddComponent<PurchaseMenuPanelScript>();
		m_Shop.purchasesList = list;
		m_Shop.purchaseItemPrefab = prefab;
	}

	/// <summary>Starts the panel, lets the list be laid out, and opens the panel as the menu does.</summary>
	void OpenShop()
	{
		// Half a second before and after opening lets the panel start, build and lay out the list,
		// and centre an item.
		EngineLoop.Run(0.5f);
		m_Shop.SetPanelActive(true);
		EngineLoop.Run(0.5f);
	}

	Transform Item(int inIndex)
	{
		// Returns null when no item has that index in its name, as the last test expects for items
		// already bought.
		return m_Shop.purchasesList.transform.FindChild("PurchaseItem " + inIndex);
	}

	string Text(string inLabel)
	{
		return m_Shop.transform.FindChild(inLabel).GetComponent<UILabel>().text;
	}

	void ClickBuy()
	{
		// Sends the click message with the buy button's object as the argument, so the panel
		// handles it as a press of that button.
		m_Shop.gameObject.SendMessage("OnButtonClicked", m_BuyBtn.gameObject);
	}

	List<string> Logged()
	{
		// Each logged analytics event as "name ID From", in the order they were logged.
		return FlurryAgent.Instance.LoggedEvents.Select(e => e.Key + " " + e.Value["ID"] + " " + e.Value["From"]).ToList();
	}

	[Fact]
	public void ListIsBuiltFromThePrefabAndTheCentredItemIsSelected()
	{
		OpenShop();

		// Fourteen items: two weapon upgrades first, then packs whose sprites come from the shop
		// atlas. The tests treat indexes 2 to 7 as credit packs and 8 onward as gold packs.
		Assert.Equal(14, m_Shop.purchasesList.transform.childCount);
		Transform autoheal = Item(0);
		Assert.Equal("AUTO HEALING", autoheal.FindChild("TopComponent").FindChild("ItemNameLbl").GetComponent<UILabel>().text);
		Assert.Equal("200 GOLD", autoheal.FindChild("ItemInfoLbl").GetComponent<UILabel>().text);
		Assert.Same(m_WeaponAtlas, autoheal.FindChild("MainSprite").GetComponent<UISprite>().atlas);
		Transform credits = Item(3);
		Assert.Equal("330 000 CREDITS", credits.FindChild("TopComponent").FindChild("ItemNameLbl").GetComponent<UILabel>().text);
		Assert.Equal("Credits2", credits.FindChild("MainSprite").GetComponent<UISprite>().spriteName);
		Assert.Same(m_ShopAtlas, credits.FindChild("MainSprite").GetComponent<UISprite>().atlas);
		Assert.Equal("10% Bonus", credits.FindChild("ItemInfoLbl").GetComponent<UILabel>().text);
		// Item 3 lies at 3 * 300 = 900 on x, placed by the grid.
		Assert.Equal(3 * CellWidth, credits.localPosition.x);
		// Before any drag the first item, auto healing, is the selected one.
		Assert.Equal("AUTO HEALING", Text("PurchaseCreditsInfoLbl"));
		Assert.False(m_ExtrasMenu.m_WeaponLists[0].activeSelf);

		// Drags left by three cells less 40 units (-860). Centring then pulls the panel to exactly
		// -900, so item 3 becomes selected and highlighted.
		m_Draggable.Drag(new Vector3(-3 * CellWidth + 40f, 0f, 0f));
		EngineLoop.Run(3f);

		Assert.Equal("+ 330 000 CREDITS", Text("PurchaseCreditsInfoLbl"));
		Assert.StartsWith("You can use them to buy and upgrade weapons.", Text("PurchaseDescLbl"));
		Assert.True(credits.FindChild("Highlight").gameObject.activeSelf);
		Assert.False(autoheal.FindChild("Highlight").gameObject.activeSelf);
		Assert.Equal(-3 * CellWidth, m_Draggable.transform.localPosition.x, 2);
		Assert.True(m_BuyBtn.isEnabled);
	}

	[Fact]
	public void GoldItemIsBoughtWithTheGoldShownOnlyWhenThePlayerHasIt()
	{
		// 150 gold is short of the 200 auto healing costs. The click buys nothing and leaves the
		// button enabled, yet still logs a PURCHASING event, as the two identical events below
		// show.
		GoldWrapper.AddGold(150);
		OpenShop();

		ClickBuy();
		Assert.False(AutoRegeneration.IsEnabled);
		Assert.Equal(150, GoldWrapper.GetGold());
		Assert.True(m_BuyBtn.isEnabled);

		// With 250 gold the purchase takes 200, leaving 50 on the gold label. The bought item
		// fades to half alpha and the buy button is disabled.
		GoldWrapper.AddGold(100);
		ClickBuy();
		Assert.True(AutoRegeneration.IsEnabled);
		Assert.Equal(50, GoldWrapper.GetGold());
		Assert.Equal("50", m_ExtrasMenu.m_GoldsLbl.text);
		Assert.Equal(0.5f, Item(0).GetComponent<UIPanel>().alpha);
		Assert.False(m_BuyBtn.isEnabled);
		Assert.Equal(new[] { "PURCHASING auto_healing ShopMenu", "PURCHASING auto_healing ShopMenu" }, Logged());

		// 50 + 450 = 500 gold buys the explosive item at index 1 down to exactly 0. Selecting it
		// again keeps the buy button disabled.
		GoldWrapper.AddGold(450);
		m_Shop.SetActiveItem(Item(1).GetComponent<PurchaseItemScript>());
		ClickBuy();
		Assert.True(ExplosiveSlot.IsEnabled);
		Assert.Equal(0, GoldWrapper.GetGold());
		m_Shop.SetActiveItem(Item(1).GetComponent<PurchaseItemScript>());
		Assert.False(m_BuyBtn.isEnabled);
	}

	[Fact]
	public void StoreItemGoesToTheStoreAndAnUnpaidPurchaseFailsAndIsLogged()
	{
		// Item 8 is the gold_100 store pack.
		OpenShop();
		m_Shop.SetActiveItem(Item(8).GetComponent<PurchaseItemScript>());

		// Unpaid: the store logs PURCHASING then PURCHASED_FAILED, gold stays 0 and the button
		// remains usable.
		ClickBuy();
		Assert.True(m_BuyBtn.isEnabled);
		Assert.Equal(0, GoldWrapper.GetGold());
		Assert.Equal(new[] { "PURCHASING gold_100 ShopMenu", "PURCHASED_FAILED gold_100 ShopMenu" }, Logged());

		// Once the store answers paid, success is logged and the money label shows the stored
		// 1234567 grouped with spaces as $1 234 567.
		SlotManager.SetIntLocal(PlayerInventory.KEY_MONEY, 1234567);
		Unibiller.SetAnswersPaid(true);
		ClickBuy();
		Assert.Equal("PURCHASED_SUCCESS gold_100 ShopMenu", Logged().Last());
		Assert.Equal("$1 234 567", m_ExtrasMenu.m_MoneyLbl.text);
		Assert.True(m_BuyBtn.isEnabled);
	}

	[Fact]
	public void PaidStorePurchaseCreditsTheGoldPackOrTheCreditPack()
	{
		OpenShop();
		Unibiller.SetAnswersPaid(true);
		// Item 9, bought through a paid store, shows 330 on the gold label.
		m_Shop.SetActiveItem(Item(9).GetComponent<PurchaseItemScript>());
		ClickBuy();
		Assert.Equal("330", m_ExtrasMenu.m_GoldsLbl.text);

		// Item 4 raises the stored money to 600000 and leaves the gold at 330.
		m_Shop.SetActiveItem(Item(4).GetComponent<PurchaseItemScript>());
		ClickBuy();
		Assert.Equal(600000, SlotManager.GetIntLocal(PlayerInventory.KEY_MONEY, 0));
		Assert.Equal(330, GoldWrapper.GetGold());
	}

	[Fact]
	public void ItemsAlreadyBoughtAreLeftOutOfTheList()
	{
		// With both weapon upgrades owned, they drop out and 12 items remain. The rest keep their
		// original indexes in their names, so PurchaseItem 0 and 1 are not found, and the 100 000
		// credit pack becomes the selected item.
		AutoRegeneration.IsEnabled = true;
		ExplosiveSlot.IsEnabled = true;
		OpenShop();

		Assert.Equal(12, m_Shop.purchasesList.transform.childCount);
		Assert.Null(Item(0));
		Assert.Null(Item(1));
		Assert.Equal("+ 100 000 CREDITS", Text("PurchaseCreditsInfoLbl"));
	}
}
