// Stand-in for the Unibill app-store plug-in. A billing service is not rebuilt: the store is ready
// once initialised, and every purchase is answered at once, with the item of the product asked for,
// as not paid. Only the host (a test) may make it answer paid, through SetAnswersPaid.
using System;

/// <summary>A product of the store.</summary>
public class PurchasableItem
{
	public string Id { get; private set; }

	public PurchasableItem(string inId) { Id = inId; }
}

public static class Unibiller
{
	public static event Action<PurchasableItem> onPurchaseComplete;
	public static event Action<PurchasableItem> onPurchaseFailed;

	private static bool s_AnswersPaid;

	public static bool Initialised { get; private set; }

	static Unibiller() { UnityEngine.EngineLoop.OnReset(() => s_AnswersPaid = false); }

	public static void Initialise() { Initialised = true; }

	public static void initiatePurchase(string inProductId)
	{
		PurchasableItem item = new PurchasableItem(inProductId);
		Action<PurchasableItem> answer = s_AnswersPaid ? onPurchaseComplete : onPurchaseFailed;
		if (answer != null)
			answer(item);
	}

	/// <summary>Host control: whether the purchases that follow are answered as paid.</summary>
	public static void SetAnswersPaid(bool inPaid) { s_AnswersPaid = inPaid; }
}
