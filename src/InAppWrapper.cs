/// <summary>
/// The game's wrapper over the app store (Unibill): the product IDs, buying a product, and the
/// store's answer. The store is started the first time the wrapper is used.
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
		if (OnPurchaseSuccess != null)
			OnPurchaseSuccess(inItem, inSuccess);
	}
}
