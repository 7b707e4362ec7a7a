/*
 * Swaps the texture every 0.1 s through texturas, wrapping by index. After cantidadDeAnimaciones
 * frames (8, about 0.8 s) it hides itself and calls actor.SeAcaboLaEspecial.
 */
using UnityEngine;

public class EfectosSencillos1 : MonoBehaviour {
	public int cantidadDeAnimaciones=8;
	public Texture[] texturas;
	public Actor actor;
	float time;
	int cuadro;

	void Update () {
		time+=Time.deltaTime;
		if(time>=0.1f)
		{
			time=0;
			renderer.material.mainTexture=texturas[cuadro%texturas.Length];
			cuadro++;
			if(cuadro>=cantidadDeAnimaciones)
			{
				cuadro=0;
				gameObject.active=false;
				actor.SeAcaboLaEspecial();
			}
		}
	}
}
