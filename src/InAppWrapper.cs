using System.Collections.Generic;

/// <summary>
/// The game's wrapper over the app store (Unibill): the product IDs, buying a product, and the
/// store's answer, before which a paid gold or credit pack is credited. The store is started the
/// first time the wrapper is used.
/// </summary>
public static class InAppWrapper
{
	public delegate void OnPurchaseSuccessDelegate(PurchasableItem inItem, bool inSuccess);

	/// <summary>
	/// Raised with every answer of the store; inSuccess tells whether the product was paid.
	/// </summary>
	public static event OnPurchaseSuccessDelegate OnPurchaseSuccess;

	public const string ID_AUTO_HEALING = "auto_healing";
	public const string ID_100K_CREDITS = "credits_100k";
	public const string ID_330K_CREDITS = "credits_330k";
	public const string ID_600K_CREDITS = "credits_600k";
	public const string ID_1300K_CREDITS = "credits_1300k";
	public const string ID_3000K_CREDITS = "credits_3000k";
	public const string ID_10000K_CREDITS = "credits_10000k";
	public const string ID_100_GOLD = "gold_100";
	public const string ID_330_GOLD = "gold_330";
	public const string ID_600_GOLD = "gold_600";
	public const string ID_1300_GOLD = "gold_1300";
	public const string ID_3000_GOLD = "gold_3000";
	public const string ID_10000_GOLD = "gold_10000";

	/// <summary>The gold and the credits that each pack of the store gives.</summary>
	static readonly Dictionary<string, int> GOLD_PACKS = new Dictionary<string, int>
	{
		{ ID_100_GOLD, 100 }, { ID_330_GOLD, 330 }, { ID_600_GOLD, 600 },
		{ ID_1300_GOLD, 1300 }, { ID_3000_GOLD, 3000 }, { ID_10000_GOLD, 10000 }
	};
	static readonly Dictionary<string, int> CREDIT_PACKS = new Dictionary<string, int>
	{
		{ ID_100K_CREDITS, 100000 }, { ID_330K_CREDITS, 330000 }, { ID_600K_CREDITS, 600000 },
		{ ID_1300K_CREDITS, 1300000 }, { ID_3000K_CREDITS, 3000000 }, { ID_10000K_CREDITS, 10000000 }
	};

	static InAppWrapper()
	{
		Unibiller.onPurchaseComplete += inItem => PurchaseAnswered(inItem, true);
		Unibiller.onPurchaseFailed += inItem => PurchaseAnswered(inItem, false);
		Unibiller.Initialise();
	}

	public static bool IsUnibillerInitialized
	{
		get { return Unibiller.Initialised; }
	}

	public static void PurchaseProduct(string inProductID)
	{
		Unibiller.initiatePurchase(inProductID);
	}

	private static void PurchaseAnswered(PurchasableItem inItem, bool inSuccess)
	{
		int amount;
		if (inSuccess && GOLD_PACKS.TryGetValue(inItem.Id, out amount))
			GoldWrapper.AddGold(amount);
		else if (inSuccess && CREDIT_PACKS.TryGetValue(inItem.Id, out amount))
			SlotManager.SetIntLocal(PlayerInventory.KEY_MONEY, SlotManager.GetIntLocal(PlayerInventory.KEY_MONEY, 0) + amount);
		if (OnPurchaseSuccess != null)
			OnPurchaseSuccess(inItem, inSuccess);
	}
}
