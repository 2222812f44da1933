/*
 * Fills a scrolling NGUI grid with up to 14 shop entries, keeps the centered entry as the active
 * item, shows its description and stores its product id, and on the buy button either spends gold
 * on a one-time unlock or starts an in-app purchase. Entries are named "PurchaseItem N", N being
 * the catalogue index, and later lookups go by that name rather than by child position. Awake
 * subscribes OnPurchased to InAppWrapper; Start builds the list, wires centering and then hides
 * the panel. m_IsBlocked, shared by OnClickedBtn and OnPurchased, holds the buy button off while a
 * store request is pending.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class PurchaseMenuPanelScript : ExtrasMenuPanelScript
{
	private UILabel m_PurchaseDescLbl;
	private UILabel m_PurchaseCreditsInfoLbl;
	private PurchaseItemScript m_ActiveItem;
	protected UICenterOnChild m_UICenterOnChild;

	public GameObject purchasesList;
	public GameObject purchaseItemPrefab;
	private UIDraggablePanel m_PurchasesDraggablePanel;
	/// <summary>
	/// Product id of the active entry, written only by ShowPurchaseItemTextInfo; OnClickedBtn buys
	/// it and OnPurchased logs it and checks it for auto healing.
	/// </summary>
	private string m_ProductID;
	/// <summary>
	/// Set from a store request until OnPurchased runs; while set, OnClickedBtn ignores the buy
	/// button.
	/// </summary>
	private bool m_IsBlocked;
	/// <summary>
	/// Copied from the UIGrid's cellWidth in Start.
	/// </summary>
	private float _gridCellWidth;
	private ExtrasMenuScript m_parentExtrasMenu;
	private bool autoHealPurchased;

	public float GridCellWidth
	{
		get
		{
			return this._gridCellWidth;
		}
		set
		{
			this._gridCellWidth = value;
		}
	}

	/// <summary>
	/// Catalogue size: indices 0 to 13 match the switch in CreatePurchasesListAction and the names
	/// checked in ShowPurchaseItemTextInfo.
	/// </summary>
	int kFullNumberOfPurchaseItems = 14;

	protected void OnDestroy()
	{
		InAppWrapper.OnPurchaseSuccess -= OnPurchased;
	}

	protected override void Awake()
	{
		// Subscribing here, paired with the removal in OnDestroy, keeps OnPurchased attached while
		// the panel is inactive, so a store answer still clears m_IsBlocked.
		InAppWrapper.OnPurchaseSuccess += OnPurchased;
		base.Awake();

		m_PurchaseDescLbl = this.transform.FindChild("PurchaseDescLbl").GetComponent<UILabel>();
		m_PurchaseCreditsInfoLbl = this.transform.FindChild("PurchaseCreditsInfoLbl").GetComponent<UILabel>();

		m_ActiveItem = null;
		// The panel must sit directly under the ExtrasMenuScript object; the list builder and the
		// gold paths use this reference.
		m_parentExtrasMenu = this.transform.parent.GetComponent<ExtrasMenuScript>();
	}

	/// <summary>
	/// Springs the scrolling panel back to x = 0, keeping y and z, at strength 35, and selects the
	/// first child, which is entry 0 or, when unlocks were skipped, the lowest remaining index.
	/// </summary>
	private void SetInitialPurchasesListPosition()
	{
		SpringPanel.Begin(m_PurchasesDraggablePanel.gameObject, new Vector3(0.0f, m_PurchasesDraggablePanel.transform.localPosition.y,
																m_PurchasesDraggablePanel.transform.localPosition.z), 35.0f);

		SetActiveItem(purchasesList.transform.GetChild(0).GetComponent<PurchaseItemScript>());
	}

	private void OnDragEnded()
	{
	}

	/// <summary>
	/// Runs when UICenterOnChild finishes centering; a null centered object leaves the selection
	/// unchanged.
	/// </summary>
	private void OnSelection()
	{
		GameObject centeredObject = m_UICenterOnChild.centeredObject;

		if(centeredObject == null)
		{
			return;
		}

		SetActiveItem(centeredObject.GetComponent<PurchaseItemScript>());
	}

	/// <summary>
	/// Order matters: CreatePurchasesList runs its loop up to the first yield before returning, so
	/// the children exist when SetPanelActive(false) selects child 0, and m_PurchasesDraggablePanel
	/// must be assigned first because SetInitialPurchasesListPosition uses it.
	/// </summary>
	protected void Start () 
	{
		// The buy button stays off until SetActiveItem enables it for a selection.
		m_SecondBtn.isEnabled = false;

		CreatePurchasesList();
		m_ProductID = string.Empty;
		m_IsBlocked = false;
		UIGrid purchasesListGrid = purchasesList.GetComponent<UIGrid>();
		_gridCellWidth = purchasesListGrid.cellWidth;
		m_UICenterOnChild = purchasesList.GetComponent<UICenterOnChild>();
		m_UICenterOnChild.onFinished += OnSelection;
		m_PurchasesDraggablePanel = purchasesList.transform.parent.GetComponent<UIDraggablePanel>();

		SetPanelActive(false);
	}
	
	public void OnDisable()
	{
		UIDraggablePanel draggablePanel = purchasesList.transform.parent.GetComponent<UIDraggablePanel>();
		draggablePanel.onDragFinished -= OnDragEnded;
	}

	/// <summary>
	/// Only SecondBtn is handled. The two unlocks are paid with GoldWrapper at the prices shown on
	/// their entries (200 and 500); every other id goes to InAppWrapper.PurchaseProduct and
	/// completes in OnPurchased.
	/// </summary>
	public override void OnClickedBtn(string btnName)
	{
		if(btnName == "SecondBtn" && !m_IsBlocked)
		{
			// Without an initialized store the tap is dropped before anything is blocked or
			// logged.
			if (!InAppWrapper.IsUnibillerInitialized)
			{
				return;
			}

			// m_IsBlocked stops a second tap from starting another purchase until the store's answer
			// reaches OnPurchased, or the gold purchase below is done. The button is also disabled so
			// the UI matches.
			m_IsBlocked = true;
			m_SecondBtn.isEnabled = false;
			LogEventPurchasing(m_ProductID, "ShopMenu");
			if (m_ProductID == InAppWrapper.ID_AUTO_HEALING)
			{
				// Gold is taken at once, so the block is released here; DisableAutoHeal disables the
				// button again once the item is bought.
				m_IsBlocked = false;
				m_SecondBtn.isEnabled = true;
				// When TakeGold fails nothing is unlocked and the button stays enabled for another
				// try.
				if(GoldWrapper.TakeGold(200))
				{
					DisableAutoHeal();
					AutoRegeneration.IsEnabled = true;
					m_parentExtrasMenu.UpdateGoldsLabel ();
				}
			}
			else if (m_ProductID == "Explosive")
			{
				m_IsBlocked = false;
				m_SecondBtn.isEnabled = true;
				if(GoldWrapper.TakeGold(500))
				{
					DisableExplosive();
					ExplosiveSlot.IsEnabled = true;

					m_parentExtrasMenu.UpdateGoldsLabel ();
				}
			}
			else
			{
				InAppWrapper.PurchaseProduct (m_ProductID);
			}
		}
	}

	/// <summary>
	/// Store callback: the block is cleared before any check, so a null item or a failed purchase
	/// still re-enables the buy button. Only a success refreshes the money and gold labels.
	/// </summary>
	protected void OnPurchased(PurchasableItem inItem, bool inSuccess)
	{
		// unblock
		m_IsBlocked = false;
		m_SecondBtn.isEnabled = true; 

		if (null == inItem)
			return;
			
		LogPurchase(m_ProductID, inSuccess, "ShopMenu");
		
		if (inSuccess == false) {
			return;
		}
		transform.parent.GetComponent<ExtrasMenuScript>().UpdateMoney();
		m_parentExtrasMenu.UpdateGoldsLabel();

		// Only the auto-healing id greys out its entry here; credit and gold packs stay
		// selectable.
		if (m_ProductID == InAppWrapper.ID_AUTO_HEALING)
		{
			DisableAutoHeal();
		}
	}

	/// <summary>
	/// Sends a PURCHASING analytics event with the product id and the originating screen, which
	/// this class passes as "ShopMenu".
	/// </summary>
	public static void LogEventPurchasing(string inProductID, string inOriginator)
	{
		Dictionary<string, string> articleParams = new Dictionary<string, string>
		{
			{"ID" , inProductID},
			{"From", inOriginator}
		};
		
		FlurryAgent.Instance.LogEvent_Button("PURCHASING", articleParams);
	}

	public static void LogPurchase(string inProductID, bool inSuccess, string inOriginator)
	{
		// The suffix picks the event name: a failed buy is logged as "PURCHASED_FAILED", a
		// successful one as "PURCHASED_SUCCESS".
		string result = inSuccess ? "_SUCCESS" : "_FAILED";
		Dictionary<string, string> articleParams = new Dictionary<string, string>
		{
			{"ID" , inProductID},
			{"From", inOriginator}
		};
		
		FlurryAgent.Instance.LogEvent_Button("PURCHASED" + result, articleParams);
	}

	public void SetMenuToDefault()
	{
	}

	/// <summary>
	/// Recentres the list and reselects the first child each time the panel is shown or hidden,
	/// then lets the base class toggle it; weapon lists are hidden only on show.
	/// </summary>
	public override void SetPanelActive (bool activeState) 
	{
		SetInitialPurchasesListPosition();
		base.SetPanelActive(activeState);
		if(activeState)
		{
			m_parentMenuScript.HideWeaponLists ();
		}
	}

	/// <summary>
	/// Highlights newItem, updates the texts and m_ProductID through ShowPurchaseItemTextInfo, and
	/// sets the buy button. With an existing selection the highlight swaps only when the item
	/// changes, but the button is rechecked every time. In both branches an unlocked one-time entry
	/// ("PurchaseItem 0" with auto healing on, "PurchaseItem 1" with the explosive slot on) leaves
	/// the button disabled.
	/// </summary>
	public void SetActiveItem(PurchaseItemScript newItem)
	{
		string itemName = newItem.name;
		if(m_ActiveItem != null)
		{
			if(m_ActiveItem != newItem)
			{
				m_ActiveItem.SetActive(false);
				newItem.SetActive(true);
				m_ActiveItem = newItem;

				ShowPurchaseItemTextInfo(itemName);
			}

			// Auto healing and the explosive slot are one-time unlocks, so neither can be bought
			// again once unlocked.
			if((newItem.name == "PurchaseItem 0" && AutoRegeneration.IsEnabled) ||
			   (newItem.name == "PurchaseItem 1" && ExplosiveSlot.IsEnabled))
			{
				m_SecondBtn.isEnabled = false;
			}
			else
			{
				m_SecondBtn.isEnabled = true;
			}
		}
		else
		{
			if(newItem != null)
			{
				newItem.SetActive(true);
			}
			m_ActiveItem = newItem;

			ShowPurchaseItemTextInfo(itemName);

			// On first selection the button is enabled only while no store request is pending.
			if(!m_IsBlocked)
			{
				m_SecondBtn.isEnabled = true;
			}

			if((newItem.name == "PurchaseItem 0" && AutoRegeneration.IsEnabled) ||
			   (newItem.name == "PurchaseItem 1" && ExplosiveSlot.IsEnabled))
			{
				m_SecondBtn.isEnabled = false;
			}
		}
	}

	/// <summary>
	/// Starts the builder coroutine; its creation loop finishes before this call returns, and only
	/// the layout step waits.
	/// </summary>
	public void CreatePurchasesList()
	{
		StartCoroutine (CreatePurchasesListAction());
	}

	IEnumerator CreatePurchasesListAction()
	{

		// Unlocked one-time entries are skipped but the counter keeps going, so names keep
		// catalogue indices: with auto healing owned, the first child is "PurchaseItem 1" and 13
		// entries are created.
		for(int i = 0; i < kFullNumberOfPurchaseItems; ++i)
		{
			if(i == 0 && AutoRegeneration.IsEnabled)
			{
				continue;
			}

			if(i == 1 && ExplosiveSlot.IsEnabled)
			{
				continue;
			}

			// AddChild parents the prefab instance under the grid; the labels and sprite are found
			// by fixed child paths inside the prefab.
			GameObject item = NGUITools.AddChild(purchasesList, purchaseItemPrefab);
			item.name = "PurchaseItem " + i.ToString();
			UILabel itemName = item.transform.FindChild("TopComponent").FindChild("ItemNameLbl").GetComponent<UILabel>();
			UISprite itemSprite = item.transform.FindChild("MainSprite").GetComponent<UISprite>();
			UILabel itemInfo = item.transform.FindChild("ItemInfoLbl").GetComponent<UILabel>();

			switch(i)
			{
				case 0:
				{
					itemName.text = "AUTO HEALING";
					if(m_parentExtrasMenu == null)
					{
						Debug.Log("neeeeee");
					}
					itemSprite.atlas = m_parentExtrasMenu.GetWeaponAtlasByName("Autoheal");
					itemSprite.spriteName = "Autoheal";
					// This price text matches the 200 gold taken in OnClickedBtn, so the two must
					// change together.
					itemInfo.text = "200 GOLD";

					// Gold yellow, with a half-transparent outline of the same color.
					itemInfo.color = new Color32(255, 215, 0, 255);
					itemInfo.effectColor = new Color32(255, 215, 0, 128);
					break;
				}
				case 1:
				{
					itemName.text = "EXPLOSIVES SLOT";
					if(m_parentExtrasMenu == null)
					{
						Debug.Log("neeeeee");
					}
					itemSprite.atlas = m_parentExtrasMenu.GetWeaponAtlasByName("Explosive");
					itemSprite.spriteName = "Explosive";
					// Matches the 500 gold taken in OnClickedBtn.
					itemInfo.text = "500 GOLD";

					itemInfo.color = new Color32(255, 215, 0, 255);
					itemInfo.effectColor = new Color32(255, 215, 0, 128);
					break;
				}
				case 2:
				{
					// No bonus line is set for the smallest pack, so the info label keeps the
					// prefab's text; the same holds for 100 GOLD.
					itemName.text = "100 000 CREDITS";
					itemSprite.atlas = m_parentExtrasMenu.GetWeaponAtlasByName("Credits1");
					itemSprite.spriteName = "Credits1";
					break;
				}
				case 3:
				{
					itemName.text = "330 000 CREDITS";
					itemSprite.atlas = m_parentExtrasMenu.GetWeaponAtlasByName("Credits2");
					itemSprite.spriteName = "Credits2";
					itemInfo.text = "10% Bonus";
					break;
				}
				case 4:
				{
					itemName.text = "600 000 CREDITS";
					itemSprite.atlas = m_parentExtrasMenu.GetWeaponAtlasByName("Credits3");
					itemSprite.spriteName = "Credits3";
					itemInfo.text = "20% Bonus";
					break;
				}
				case 5:
				{
					itemName.text = "1 300 000 CREDITS";
					itemSprite.atlas = m_parentExtrasMenu.GetWeaponAtlasByName("Credits4");
					itemSprite.spriteName = "Credits4";
					itemInfo.text = "30% Bonus";
					break;
				}
				case 6:
				{
					itemName.text = "3 000 000 CREDITS";
					itemSprite.atlas = m_parentExtrasMenu.GetWeaponAtlasByName("Credits5");
					itemSprite.spriteName = "Credits5";
					itemInfo.text = "50% Bonus";
					break;
				}
				case 7:
				{
					itemName.text = "10 000 000 CREDITS";
					itemSprite.atlas = m_parentExtrasMenu.GetWeaponAtlasByName("Credits6");
					itemSprite.spriteName = "Credits6";
					itemInfo.text = "100% Bonus";
					break;
				}
				case 8:
				{
					itemName.text = "100 GOLD";
					itemSprite.atlas = m_parentExtrasMenu.GetWeaponAtlasByName("Golds1");
					itemSprite.spriteName = "Golds1";

					SetLabelGoldColor(itemName);
					SetLabelGoldColor(itemInfo);
					break;
				}
				case 9:
				{
					itemName.text = "330 GOLD";
					itemSprite.atlas = m_parentExtrasMenu.GetWeaponAtlasByName("Golds2");
					itemSprite.spriteName = "Golds2";
					itemInfo.text = "10% Bonus";

					SetLabelGoldColor(itemName);
					SetLabelGoldColor(itemInfo);
					break;
				}
				case 10:
				{
					itemName.text = "600 GOLD";
					itemSprite.atlas = m_parentExtrasMenu.GetWeaponAtlasByName("Golds3");
					itemSprite.spriteName = "Golds3";
					itemInfo.text = "20% Bonus";

					SetLabelGoldColor(itemName);
					SetLabelGoldColor(itemInfo);
					break;
				}
				case 11:
				{
					itemName.text = "1300 GOLD";
					itemSprite.atlas = m_parentExtrasMenu.GetWeaponAtlasByName("Golds4");
					itemSprite.spriteName = "Golds4";
					itemInfo.text = "30% Bonus";

					SetLabelGoldColor(itemName);
					SetLabelGoldColor(itemInfo);
					break;
				}
				case 12:
				{
					itemName.text = "3000 GOLD";
					itemSprite.atlas = m_parentExtrasMenu.GetWeaponAtlasByName("Golds5");
					itemSprite.spriteName = "Golds5";
					itemInfo.text = "50% Bonus";

					SetLabelGoldColor(itemName);
					SetLabelGoldColor(itemInfo);
					break;
				}
				case 13:
				{
					itemName.text = "10000 GOLD";
					itemSprite.atlas = m_parentExtrasMenu.GetWeaponAtlasByName("Golds6");
					itemSprite.spriteName = "Golds6";
					itemInfo.text = "100% Bonus";

					SetLabelGoldColor(itemName);
					SetLabelGoldColor(itemInfo);
					break;
				}
			}
		}

		// The layout step runs 0.1 s later: the grid is repositioned, the panel kept in bounds,
		// and both the panel's x and its clip range x reset to 0 so the first cell is in view
		// before child 0 is selected.
		yield return new WaitForSeconds(0.1f);
		UIGrid purchasesListGrid = purchasesList.GetComponent<UIGrid>();
		purchasesListGrid.Reposition();
		UIDraggablePanel purchasesDraggablePanel = purchasesList.transform.parent.GetComponent<UIDraggablePanel>();
		purchasesDraggablePanel.RestrictWithinBounds(true);
		purchasesList.transform.parent.localPosition = new Vector3(0.0f, purchasesList.transform.parent.localPosition.y, 
																			purchasesList.transform.parent.localPosition.z);
		UIPanel parentPanel = purchasesList.transform.parent.GetComponent<UIPanel>();
		parentPanel.clipRange = new Vector4(0.0f, parentPanel.clipRange.y, parentPanel.clipRange.z, parentPanel.clipRange.w);

		SetActiveItem(purchasesList.transform.GetChild(0).GetComponent<PurchaseItemScript>());
	}

	private void SetLabelGoldColor(UILabel label)
	{
		label.color = new Color32(255, 215, 0, 255);
		label.effectColor = new Color32(255, 215, 0, 128);
	}

	/// <summary>
	/// Removes the auto-healing entry and lays the list out again.
	/// </summary>
	public void DestroyFirstItem()
	{
		StartCoroutine(DestroyItemAction());
	}

	IEnumerator DestroyItemAction()
	{
		Transform autohealItem = purchasesList.transform.FindChild("PurchaseItem 0");
		Destroy(autohealItem.gameObject);

		// Destroy takes effect before the frame is rendered, so waiting for the end of the frame
		// keeps the removed child out of Reposition and out of GetChild(0) below.
		yield return new WaitForEndOfFrame();

		UIGrid purchasesListGrid = purchasesList.GetComponent<UIGrid>();
		purchasesListGrid.Reposition();
		UIDraggablePanel purchasesDraggablePanel = purchasesList.transform.parent.GetComponent<UIDraggablePanel>();
		purchasesDraggablePanel.RestrictWithinBounds(true);
		purchasesList.transform.parent.localPosition = new Vector3(0.0f, purchasesList.transform.parent.localPosition.y, 
																			purchasesList.transform.parent.localPosition.z);
		UIPanel parentPanel = purchasesList.transform.parent.GetComponent<UIPanel>();
		parentPanel.clipRange = new Vector4(0.0f, parentPanel.clipRange.y, parentPanel.clipRange.z, parentPanel.clipRange.w);

		SetActiveItem(purchasesList.transform.GetChild(0).GetComponent<PurchaseItemScript>());
	}

	/// <summary>
	/// Marks entry 0 as owned by drawing its panel at half alpha; the button is disabled only when
	/// that entry is the active one, and nothing happens if the entry was never created.
	/// </summary>
	private void DisableAutoHeal()
	{
		Transform autohealItem = purchasesList.transform.FindChild("PurchaseItem 0");
		if(autohealItem != null)
		{
			UIPanel itemPanel = autohealItem.GetComponent<UIPanel>();
			itemPanel.alpha = 0.5f;
			if(m_ActiveItem.name == "PurchaseItem 0")
			{
				m_SecondBtn.isEnabled = false;
			}
		}
	}

	/// <summary>
	/// Same treatment for entry 1, the explosive slot.
	/// </summary>
	private void DisableExplosive()
	{
		Transform item = purchasesList.transform.FindChild("PurchaseItem 1");
		if(item != null)
		{
			UIPanel itemPanel = item.GetComponent<UIPanel>();
			itemPanel.alpha = 0.5f;
			if(m_ActiveItem.name == "PurchaseItem 1")
			{
				m_SecondBtn.isEnabled = false;
			}
		}
	}

	/// <summary>
	/// Maps an entry name to the header, description and product id; an unknown name changes
	/// nothing, so m_ProductID keeps its previous value. The two unlock entries leave the header
	/// color as the last pack shown set it.
	/// </summary>
	public void ShowPurchaseItemTextInfo(string itemID)
	{
		if(itemID == "PurchaseItem 0")
		{
			m_PurchaseCreditsInfoLbl.text = "AUTO HEALING";
			m_PurchaseDescLbl.text = "You don't like dying?\nDo you want to feel like an immortal god? This upgrade of your suit automatically heals you after being injured by the zombies and remember, it continuously regenerates health during every mission and fight in arena.";
			m_ProductID = InAppWrapper.ID_AUTO_HEALING;
		}
		else if(itemID == "PurchaseItem 1")
		{
			m_PurchaseCreditsInfoLbl.text = "EXPLOSIVE";
			m_PurchaseDescLbl.text = "Do you like to do things with a bang and have fun too? Would you like to see what a grenade, an electric grenade or a trip mine can do with an aggressive zombie out to eat your brains?\nDon't wait for anything! Enter combat supported by explosives of all kinds and show them what you're made of!";
			m_ProductID = "Explosive";
		}
		else
		{
			// Shared descriptions for the six credit packs and the six gold packs.
			string creditText = "You can use them to buy and upgrade weapons.\n" +
								"So don't be a fool and search for them - play missions and survive arenas to get as many as possible!\n" +
								"Do you want more? No worries, you can buy it here.";
			string goldText = "Used to buy unique items and weapons. They can be found in the single player campaign and other game mods.\n" +
							"Still don't have enough? Well, you can buy some more here!";
			if(itemID == "PurchaseItem 2")
			{
				m_PurchaseDescLbl.text = creditText;
				m_PurchaseCreditsInfoLbl.text = "+ 100 000 CREDITS";
				m_ProductID = InAppWrapper.ID_100K_CREDITS;

				SetInfoTextToCreditsColor();
			}
			else if(itemID == "PurchaseItem 3")
			{
				m_PurchaseDescLbl.text = creditText;
				m_PurchaseCreditsInfoLbl.text = "+ 330 000 CREDITS";
				m_ProductID = InAppWrapper.ID_330K_CREDITS;

				SetInfoTextToCreditsColor();
			}
			else if(itemID == "PurchaseItem 4")
			{
				m_PurchaseDescLbl.text = creditText;
				m_PurchaseCreditsInfoLbl.text = "+ 600 000 CREDITS";
				m_ProductID = InAppWrapper.ID_600K_CREDITS;

				SetInfoTextToCreditsColor();
			}
			else if(itemID == "PurchaseItem 5")
			{
				m_PurchaseDescLbl.text = creditText;
				m_PurchaseCreditsInfoLbl.text = "+ 1 300 000 CREDITS";
				m_ProductID = InAppWrapper.ID_1300K_CREDITS;

				SetInfoTextToCreditsColor();
			}
			else if(itemID == "PurchaseItem 6")
			{
				m_PurchaseDescLbl.text = creditText;
				m_PurchaseCreditsInfoLbl.text = "+ 3 000 000 CREDITS";
				m_ProductID = InAppWrapper.ID_3000K_CREDITS;

				SetInfoTextToCreditsColor();
			}
			else if(itemID == "PurchaseItem 7")
			{
				m_PurchaseDescLbl.text = creditText;
				m_PurchaseCreditsInfoLbl.text = "+ 10 000 000 CREDITS";
				m_ProductID = InAppWrapper.ID_10000K_CREDITS;

				SetInfoTextToCreditsColor();
			}
			else if(itemID == "PurchaseItem 8")
			{
				m_PurchaseDescLbl.text = goldText;
				m_PurchaseCreditsInfoLbl.text = "+ 100 GOLD";
				m_ProductID = InAppWrapper.ID_100_GOLD;

				SetInfoTextToGoldColor();
			}
			else if(itemID == "PurchaseItem 9")
			{
				m_PurchaseDescLbl.text = goldText;
				m_PurchaseCreditsInfoLbl.text = "+ 330 GOLD";
				m_ProductID = InAppWrapper.ID_330_GOLD;

				SetInfoTextToGoldColor();
			}
			else if(itemID == "PurchaseItem 10")
			{
				m_PurchaseDescLbl.text = goldText;
				m_PurchaseCreditsInfoLbl.text = "+ 600 GOLD";
				m_ProductID = InAppWrapper.ID_600_GOLD;

				SetInfoTextToGoldColor();
			}
			else if(itemID == "PurchaseItem 11")
			{
				m_PurchaseDescLbl.text = goldText;
				m_PurchaseCreditsInfoLbl.text = "+ 1300 GOLD";
				m_ProductID = InAppWrapper.ID_1300_GOLD;

				SetInfoTextToGoldColor();
			}
			else if(itemID == "PurchaseItem 12")
			{
				m_PurchaseDescLbl.text = goldText;
				m_PurchaseCreditsInfoLbl.text = "+ 3000 GOLD";
				m_ProductID = InAppWrapper.ID_3000_GOLD;

				SetInfoTextToGoldColor();
			}
			else if(itemID == "PurchaseItem 13")
			{
				m_PurchaseDescLbl.text = goldText;
				m_PurchaseCreditsInfoLbl.text = "+ 10000 GOLD";
				m_ProductID = InAppWrapper.ID_10000_GOLD;

				SetInfoTextToGoldColor();
			}
		}
	}

	private void SetInfoTextToGoldColor()
	{
		m_PurchaseCreditsInfoLbl.color = new Color32(255, 215, 0, 255);
		m_PurchaseCreditsInfoLbl.effectColor = new Color32(255, 215, 0, 128);
	}

	/// <summary>
	/// Pale cyan text with an opaque blue outline, set apart from the gold packs.
	/// </summary>
	private void SetInfoTextToCreditsColor()
	{
		m_PurchaseCreditsInfoLbl.color = new Color32(219, 254, 254, 255);
		m_PurchaseCreditsInfoLbl.effectColor = new Color32(50, 200, 255, 255);
	}
}
