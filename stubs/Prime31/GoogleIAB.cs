// Stand-in for the Prime31 Google Play billing plug-in (not its code): no store is reached and no
// key is checked. It answers unpaid: nothing is owned, and every purchase fails, unless a test's
// own call to markOwned says that the product is paid for.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;
	}

	public class GoogleSkuInfo
	{
		public string productId;
	}

	public static class GoogleIABManager
	{
		public static event Action<GooglePurchase> purchaseSucceededEvent;
		public static event Action<string, int> purchaseFailedEvent;
		public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static event Action<string> queryInventoryFailedEvent;

		internal static void RaisePurchaseSucceeded (GooglePurchase purchase)
		{
			purchaseSucceededEvent?.Invoke (purchase);
		}

		internal static void RaisePurchaseFailed (string error, int errorCode)
		{
			purchaseFailedEvent?.Invoke (error, errorCode);
		}

		internal static void RaiseQueryInventorySucceeded (List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
		{
			queryInventorySucceededEvent?.Invoke (purchases, skus);
		}

		internal static void Clear ()
		{
			purchaseSucceededEvent = null;
			purchaseFailedEvent = null;
			queryInventorySucceededEvent = null;
			queryInventoryFailedEvent = null;
		}
	}

	public static class GoogleIAB
	{
		static readonly HashSet<string> owned = new HashSet<string> ();

		public static void init (string publicKey)
		{
			Debug.Log ("GoogleIAB.init");
		}

		// Reports the products owned among those asked for, and a sku for each one asked for.
		public static void queryInventory (string[] skus)
		{
			List<GooglePurchase> purchases = new List<GooglePurchase> ();
			List<GoogleSkuInfo> skuInfos = new List<GoogleSkuInfo> ();
			foreach (string sku in skus) {
				skuInfos.Add (new GoogleSkuInfo { productId = sku });
				if (owned.Contains (sku)) {
					purchases.Add (new GooglePurchase { productId = sku });
				}
			}
			GoogleIABManager.RaiseQueryInventorySucceeded (purchases, skuInfos);
		}

		public static void purchaseProduct (string sku)
		{
			if (owned.Contains (sku)) {
				GoogleIABManager.RaisePurchaseSucceeded (new GooglePurchase { productId = sku });
			} else {
				GoogleIABManager.RaisePurchaseFailed ("unpaid: " + sku, 1);
			}
		}

		// A test's own call: the product is paid for, so it is owned and its purchase goes through.
		public static void markOwned (string sku)
		{
			owned.Add (sku);
		}

		// The host's reset of the run (EngineHost.Reset): nothing owned, no listeners.
		public static void Reset ()
		{
			owned.Clear ();
			GoogleIABManager.Clear ();
		}
	}

	public static class Utils
	{
		public static void logObject (object obj)
		{
			Debug.Log (obj);
		}
	}
}
