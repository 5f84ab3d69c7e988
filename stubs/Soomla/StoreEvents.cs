// Stand-in for the Soomla SDK (store): the store's event handlers, which the game assigns before
// a purchase. The stand-in's store (SoomlaStore) calls them.
using System;
using UnityEngine;

namespace Soomla.Store
{
	public class StoreEvents : MonoBehaviour
	{
		/// <summary>A purchase was paid: the item, the purchase token, the payload and the order id.</summary>
		public static Action<PurchasableVirtualItem, string, string, string> OnMarketPurchase = delegate { };
		/// <summary>A purchase was not paid.</summary>
		public static Action<PurchasableVirtualItem> OnMarketPurchaseCancelled = delegate { };
		/// <summary>The store failed, with a message.</summary>
		public static Action<string> OnUnexpectedErrorInStore = delegate { };
	}
}
