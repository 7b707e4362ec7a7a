// Stand-in for the Google Play billing plug-in's events: the store's side raises them; a paid purchase
// is raised only by a test's own call to CompraPagada.
using System;

public static class GoogleIABManager
{
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string> purchaseFailedEvent;
	public static event Action<string> consumePurchaseFailedEvent;

	public static void CompraPagada(string productId)
	{
		if (purchaseSucceededEvent != null)
			purchaseSucceededEvent(new GooglePurchase { productId = productId });
	}

	public static void CompraFallida(string error)
	{
		if (purchaseFailedEvent != null)
			purchaseFailedEvent(error);
	}
}
