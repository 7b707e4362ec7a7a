// Stand-in for the Tapjoy ads plug-in.
using UnityEngine;

public static class TapjoyAndroid
{
	public static void init(string appId, string secretKey)
	{
		Escena.Anotar("Tapjoy init");
	}
}
