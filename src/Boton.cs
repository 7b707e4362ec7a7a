/*
 * Maps the button's accion to an Actor call; 3 acts only once usarEspecial is set, and values
 * above 4 do nothing.
 */
using UnityEngine;

public class Boton : MonoBehaviour {
	public int accion;
	public Actor actor;

	public void PrenderBoton(int dedo)
	{
		switch(accion)
		{
		case 0: actor.Saltar(); break;
		case 1: actor.AtacarEspada(); break;
		case 2: actor.AtacarEstrellita(); break;
		case 3: if(actor.usarEspecial) actor.Especial(); break;
		case 4: actor.Deslizarte(); break;
		}
	}
}
