// Stand-in for the AdMob ads plug-in: an interstitial requested can be shown once.
using UnityEngine;

public static class AdMobAndroid
{
	static string pedido;

	public static void requestInterstital(string unitId)
	{
		pedido = unitId;
	}

	public static bool isInterstitalReady()
	{
		return pedido != null;
	}

	public static void displayInterstital()
	{
		Escena.Anotar("displayInterstital " + pedido);
		pedido = null;
	}
}
