/*
 * Counts seconds from scene start, shows the logo and thanks objects at half a second, starts the
 * transition 1.5 seconds before limit, then loads escena at limit.
 */
using UnityEngine;

public class TimerCargadorDeEscena : MonoBehaviour
{
	public float time;
	public float limit;
	public string escena;
	public GameObject transicion;
	
	public GameObject activarLogo;
	public GameObject gracias;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		time += Time.deltaTime;
		
		if(time >= 0.5f && !activarLogo.active){
			activarLogo.active = true;
			gracias.active = true;
		}
		
		if(!transicion.active && time >= limit - 1.5f){
			transicion.active = true;
		}
		
		if(time >= limit)
			Application.LoadLevel(escena);
		
	}
}
