/*
 * Plays five textures in turn on this object's material, one every tenth of a second. If
 * desactivar is set, it resets and hides itself at half a second.
 */
using UnityEngine;

public class Transicion : MonoBehaviour
{
	
	public Texture2D[] textArray;
	
	private float time;
	private bool puestaTexture1;
	private bool puestaTexture2;
	private bool puestaTexture3;
	private bool puestaTexture4;
	private bool puestaTexture5;
	
	public bool desactivar;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Frame 0 is set on the first Update, and textArray needs at least five textures.
		if(!puestaTexture1){
			renderer.material.mainTexture = textArray[0];
			puestaTexture1 = true;
		}
		time += Time.deltaTime;
		
		if(time >= 0.1f && !puestaTexture2){
			renderer.material.mainTexture = textArray[1];
			puestaTexture2 = true;
		}
		if(time >= 0.2f && !puestaTexture3){
			renderer.material.mainTexture = textArray[2];
			puestaTexture3 = true;
		}
		if(time >= 0.3f && !puestaTexture4){
			renderer.material.mainTexture = textArray[3];
			puestaTexture4 = true;
		}
		if(time >= 0.4f && !puestaTexture5){
			renderer.material.mainTexture = textArray[4];
			puestaTexture5 = true;
		}
		
		
		// Clearing the flags and time lets the sequence replay from frame 0 when the object is
		// switched on again.
		if(desactivar){
			if(time >= 0.5f){
				puestaTexture1 = false; puestaTexture2 = false; puestaTexture3 = false; puestaTexture4 = false; puestaTexture5 = false;
				gameObject.active = false;
				time = 0f;
			}
		}
		
	}
}
