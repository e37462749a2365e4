// Stand-in for the Google Play billing plugin: no store is reached, and nothing is owned unless a test adds its SKU to ownedSkus.
using System;
using System.Collections.Generic;
using System.Text.Json;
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
		public static Action<GooglePurchase> purchaseSucceededEvent;
		public static Action<string, int> purchaseFailedEvent;
		public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static Action<string> queryInventoryFailedEvent;
	}

	public static class GoogleIAB
	{
		public static List<string> ownedSkus = new List<string>();

		public static void init(string publicKey)
		{
			Debug.Log("GoogleIAB.init");
		}

		/// <summary>
		/// Unlike the plugin, which answers later once the store replies, this raises the success
		/// event within the call and never the failure one.
		/// </summary>
		public static void queryInventory(string[] skus)
		{
			List<GooglePurchase> purchases = new List<GooglePurchase>();
			List<GoogleSkuInfo> skuInfos = new List<GoogleSkuInfo>();
			foreach (string sku in skus)
			{
				if (ownedSkus.Contains(sku))
				{
					purchases.Add(new GooglePurchase { productId = sku });
				}
				skuInfos.Add(new GoogleSkuInfo { productId = sku });
			}
			if (GoogleIABManager.queryInventorySucceededEvent != null)
			{
				GoogleIABManager.queryInventorySucceededEvent(purchases, skuInfos);
			}
		}
	}

	public static class Utils
	{
		public static void logObject(object obj)
		{
			Debug.Log(JsonSerializer.Serialize(obj, new JsonSerializerOptions { IncludeFields = true }));
		}
	}
}
