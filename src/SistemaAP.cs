/*
 * Shows a randomly chosen promotional material at Start. EntrarALaPublicidad opens the store page
 * for that choice and destroys this object.
 */
using UnityEngine;

public class SistemaAP : MonoBehaviour {
	public Material[] publicidades;
	public GameObject publicidadEnPantalla;
	int randomResult;
	// Use this for initialization
	void Start () {
		// The integer maximum of Random.Range is exclusive, so the result is 0 to 3 and
		// publicidades needs at least four materials.
		randomResult = Random.Range(0, 4);
		publicidadEnPantalla.gameObject.renderer.material = publicidades[randomResult];
	}
	
	public void EntrarALaPublicidad(){
		switch( randomResult){
			case 0:Application.OpenURL("market://details?id=com.VelleRex.EuNinjaDemo");break;
			case 1: case 2: Application.OpenURL("market://details?id=com.VelleRex.worldofboxes");break;
			case 3: Application.OpenURL("market://details?id=com.VelleRex.Avalancha");break;
		}
		Destroy( gameObject );
	}
}
