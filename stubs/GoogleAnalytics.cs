// Stand-in for the Google Analytics plug-in: keeps the screens logged.
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour
{
	public static GoogleAnalytics instance;
	public List<string> pantallas = new List<string>();

	void Awake()
	{
		instance = this;
	}

	public void LogScreen(string title)
	{
		pantallas.Add(title);
		Escena.Anotar("LogScreen " + title);
	}
}
