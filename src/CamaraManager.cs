/*
 * Places the camera at one of five zone transforms chosen by StaticClass.ZonaAIniciar, then
 * disables itself, so Update runs only after another script enables it. Update drives separate
 * effects from flags: easing toward seMueveAEstaPosicion over about one second, zooming the field
 * of view in to 30 or out to 60 at a rising speed, and continuous rotations. Zoom is the public
 * entry that sets a zoom flag.
 */
using UnityEngine;

public class CamaraManager : MonoBehaviour 
{
	public Transform seMueveAEstaPosicion;
	/// <summary>
	/// Added to velocidadZoom once per frame, so the zoom speed grows with the number of frames.
	/// </summary>
	public float velocidadTransicionZoom=0.05f;
	private float velocidadEsquinas;
	private float velocidadZoom;
	#region Personaje


	

	public bool moverCamara;
	public bool activarZoom;
	public bool activarAlejar;
	public bool activarRotarIzquierda;
	public bool activarRotarAbajo;
	
	public Transform Zona1Final;		
	public Transform Zona2Final;	
	public Transform Zona3Final;	
	public Transform Zona4Final;	
	public Transform Zona5Final;	
		
	
	#endregion
	#region Funciones
	/// <summary>
	/// Values outside 1 to 5 leave the camera where the scene placed it.
	/// </summary>
	void Awake(){
		Debug.Log(StaticClass.ZonaAIniciar);
		if(StaticClass.ZonaAIniciar==1)
		{
			transform.position=Zona1Final.position;
			transform.rotation=Zona1Final.rotation;
		}

		if(StaticClass.ZonaAIniciar==2)
		{
			transform.position=Zona2Final.position;
			transform.rotation=Zona2Final.rotation;
		}
		if(StaticClass.ZonaAIniciar==3)
		{
			transform.position=Zona3Final.position;
			transform.rotation=Zona3Final.rotation;
		}
		if(StaticClass.ZonaAIniciar==4)
		{
			transform.position=Zona4Final.position;
			transform.rotation=Zona4Final.rotation;
		}
		if(StaticClass.ZonaAIniciar==5)
		{
			transform.position=Zona5Final.position;
			transform.rotation=Zona5Final.rotation;
		}
		
		
		
		enabled=false;
	}
	
	#endregion
	#region Update
	void Update () 
	{
		if(moverCamara)
		{
			
			velocidadEsquinas+=Time.deltaTime;
			// from is the current position each frame, so the move eases in rather than running
			// linearly; velocidadEsquinas reaches 1 after about one second, which lands exactly on
			// the target.
			Lerp(transform.localPosition,seMueveAEstaPosicion.position,velocidadEsquinas);
			if(velocidadEsquinas>=1){moverCamara=false;velocidadEsquinas=0;enabled =false;}	
		}
		if(activarZoom)
		{
			if(camera.fieldOfView <= 30){
				activarZoom = false;
	            velocidadZoom = 0;
				enabled=false;
			}
			else 
            {
            	// Example: at 0.05 per frame, velocidadZoom reaches 1.0 after 20 frames, and the
            	// field of view then drops by deltaTime per frame and keeps speeding up.
            	velocidadZoom += velocidadTransicionZoom;
				camera.fieldOfView -= Time.deltaTime * velocidadZoom;
            }
		}
		if(activarAlejar){
			if(camera.fieldOfView >= 60){
				// Unlike zooming in, reaching 60 leaves the component enabled.
				activarAlejar = false;
				velocidadZoom = 0;
			}
			else 
            {
            	velocidadZoom += velocidadTransicionZoom;
				camera.fieldOfView += Time.deltaTime * velocidadZoom;
            }
		}
		if(activarRotarIzquierda){
			transform.Rotate(-3*Time.deltaTime,0,0);
		}
		
		if(activarRotarAbajo){
			transform.Rotate(0,-1.5f*Time.deltaTime,0);
		}
	}	
	void Lerp ( Vector3 from, Vector3 to,float t)
	{
		transform.localPosition=Vector3.Lerp(from,to,t);
    }
	/// <summary>
	/// Only sets a flag; Update acts on it only while the component is enabled.
	/// </summary>
	public void Zoom(bool acercar)
	{
		if(acercar){activarZoom = true;}
		if(!acercar){activarAlejar = true;}
	}
	
	#endregion
}
