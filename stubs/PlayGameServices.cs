// Stand-in for the Google Play games services plug-in: keeps the achievements unlocked.
using System.Collections.Generic;
using UnityEngine;

public static class PlayGameServices
{
	public static HashSet<string> logros = new HashSet<string>();

	public static void enableDebugLog(bool valor)
	{
	}

	public static void unlockAchievement(string id, bool mostrar)
	{
		logros.Add(id);
		Escena.Anotar("unlockAchievement " + id);
	}
}
