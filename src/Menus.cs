/*
 * Shows and hides the pause, lost and death menus. Pausa freezes time with timeScale 0, and
 * ResumeGame or BackToMenu restore it to 1. Continue spends one resurrection, both here and in
 * StaticClass, and reloads the level; at zero, the lost menu also shows the death menu.
 */
using UnityEngine;

public class Menus : MonoBehaviour {
	public int vida;
	public GameObject menuPausa;
	public GameObject menuPerdiste;
	public GameObject menuMuerte;
	public GameObject botonContinuar;

	void Start () {
		vida=StaticClass.resureccion;
		ManagerDeVentas ventas=(ManagerDeVentas) GameObject.Find("ManagerDeVentas").GetComponent(typeof(ManagerDeVentas));
		ventas.ActualzarEscena(2);
	}
	public void Pausa()
	{
		menuPausa.active=true;
		Time.timeScale=0;
	}
	public void ResumeGame()
	{
		menuPausa.active=false;
		Time.timeScale=1;
	}
	public void BackToMenu()
	{
		Time.timeScale=1;
		if(StaticClass.jugandoComboMode)
			Application.LoadLevel("MenuMap 1MC");
		else
			Application.LoadLevel("MenuMap");
	}
	public void Continue()
	{
		vida--;
		StaticClass.resureccion--;
		Application.LoadLevel(Application.loadedLevelName);
	}
	public void IniciarMenuPerdiste()
	{
		menuPerdiste.active=true;
		if(vida<=0)
			menuMuerte.SetActiveRecursively(true);
	}
}
