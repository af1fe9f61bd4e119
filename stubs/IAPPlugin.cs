// Stand-in for the in-app billing plugin: charges nothing and always answers unpaid.
using UnityEngine;

public static class IAPPlugin
{
	public static string LastSku;
	public static void BuyProduct(string skuId) { LastSku = skuId; Debug.Log("Billing: " + skuId + " not bought (unpaid)"); }
	public static void RestorePurchases() { Debug.Log("Billing: nothing restored"); }
}
