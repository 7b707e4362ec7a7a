/*
 * Counts down each frame and shows the whole seconds left (2.7 shows as 2). At zero it clamps,
 * stops and opens the lost menu.
 */
using UnityEngine;

public class TimeBonus : MonoBehaviour {
	public float timeEnEscena;
	public TextMesh tiempoGui;

	void Update () {
		timeEnEscena-=Time.deltaTime;
		if(timeEnEscena<=0)
		{
			timeEnEscena=0;
			enabled=false;
			Menus m=(Menus) GameObject.Find("Menu Pausa").GetComponent(typeof(Menus));
			m.IniciarMenuPerdiste();
		}
		tiempoGui.text=((int)timeEnEscena).ToString();
	}
}
