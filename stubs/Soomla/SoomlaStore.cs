// Stand-in for the Soomla SDK (store): the billing service. There is no market to pay through, so
// every purchase answers unpaid: OnMarketPurchaseCancelled is called for the item. Only a test
// may report a paid purchase, through TestOnlyReportPurchase.
using UnityEngine;

namespace Soomla.Store
{
	public static class SoomlaStore
	{
		/// <summary>Asks the market for the product; it is never paid here.</summary>
		public static void BuyMarketItem(string productId, string payload)
		{
			Debug.Log("SoomlaStore: purchase of " + productId + " not paid (no market)");
			if (StoreEvents.OnMarketPurchaseCancelled != null)
			{
				StoreEvents.OnMarketPurchaseCancelled(new PurchasableVirtualItem(productId));
			}
		}

		/// <summary>For tests only: reports a paid purchase of the product, as a market would.</summary>
		public static void TestOnlyReportPurchase(string productId, string purchaseToken, string payload, string orderId)
		{
			if (StoreEvents.OnMarketPurchase != null)
			{
				StoreEvents.OnMarketPurchase(new PurchasableVirtualItem(productId), purchaseToken, payload, orderId);
			}
		}
	}
}
