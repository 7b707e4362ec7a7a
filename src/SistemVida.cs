/*
 * Writes life and power as "current/total" text and shows especialList[especial] on the special
 * button, so especial must index within the list.
 */
using UnityEngine;

public class SistemVida : MonoBehaviour {
	public int TOTALVIDA;
	public int TOTALPODER;
	public TextMesh vidaGui;
	public TextMesh poderGui;
	public GameObject botonEspecial;
	public Texture[] especialList;

	public void ActualizarGUIVida(int vida)
	{
		vidaGui.text=vida+"/"+TOTALVIDA;
	}
	public void ActualizarGUIPoder(int poder)
	{
		poderGui.text=poder+"/"+TOTALPODER;
	}
	public void ActualizarGUIEspecial(int especial)
	{
		botonEspecial.renderer.material.mainTexture=especialList[especial];
	}
}
