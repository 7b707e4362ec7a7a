// Stand-in for the Google Play billing plug-in: the store answers unpaid to every purchase.
using UnityEngine;

public static class GoogleIAB
{
	public static void init(string key)
	{
		Escena.Anotar("GoogleIAB init");
	}

	public static void purchaseProduct(string sku)
	{
		Escena.Anotar("purchaseProduct " + sku);
		GoogleIABManager.CompraFallida("purchase not paid: " + sku);
	}

	public static void consumeProduct(string sku)
	{
		Escena.Anotar("consumeProduct " + sku);
	}
}
