// Stand-in for the Google Play billing plug-in. It answers unpaid: a purchase fails, and the
// inventory holds no purchase. Only a test's own call may set paid; then a purchase succeeds and
// stays owned. Its answers come at the start of the next frame.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchase
{
	public string productId;
	public override string ToString() { return "purchase " + productId; }
}

public class GoogleSkuInfo
{
	public string productId;
	public override string ToString() { return "sku " + productId; }
}

public class GoogleIABManager
{
	public static Action<GooglePurchase> purchaseSucceededEvent;
	public static Action<string> purchaseFailedEvent;
	public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static Action<string> queryInventoryFailedEvent;
}

public class GoogleIAB
{
	public static bool paid;
	static List<GooglePurchase> owned = new List<GooglePurchase>();

	public static void init(string publicKey) { }

	public static void queryInventory(string[] skus)
	{
		List<GooglePurchase> purchases = paid ? new List<GooglePurchase>(owned) : new List<GooglePurchase>();
		List<GoogleSkuInfo> infos = new List<GoogleSkuInfo>();
		foreach (string sku in skus)
			infos.Add(new GoogleSkuInfo { productId = sku });
		Engine.Post(delegate { GoogleIABManager.queryInventorySucceededEvent?.Invoke(purchases, infos); });
	}

	public static void purchaseProduct(string sku, string payload)
	{
		Debug.Log("Billing: buy " + sku + (paid ? "" : ": refused, unpaid"));
		if (!paid)
		{
			Engine.Post(delegate { GoogleIABManager.purchaseFailedEvent?.Invoke("unpaid"); });
			return;
		}
		GooglePurchase purchase = new GooglePurchase { productId = sku };
		owned.Add(purchase);
		Engine.Post(delegate { GoogleIABManager.purchaseSucceededEvent?.Invoke(purchase); });
	}
}
