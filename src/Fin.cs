/*
 * Marks the game as passed and loads MenuMap.
 */
using UnityEngine;

public class Fin : MonoBehaviour {
	public void TerminarEsto()
	{
		StaticClass.pasoElJuego=1;
		Application.LoadLevel("MenuMap");
	}
}
