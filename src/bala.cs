/*
 * Moves forward at velocidadDisparo units per second and is destroyed after eight seconds or on
 * touching layer 12, layer 16 or the activador tag.
 */
using UnityEngine;

public class bala : MonoBehaviour
{
	public float velocidadDisparo;
	
	private float time;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		time += Time.deltaTime;
		
		// Destroy takes effect at frame end, so this frame's move still runs.
		if(time >= 8f)
			Destroy (gameObject);
	
		transform.position = transform.position + transform.forward * Time.deltaTime * velocidadDisparo;
	}
	
	void OnCollisionEnter(Collision other){
		
		if(other.collider.gameObject.layer == 12){
			Destroy (gameObject);
		}
		
		if(other.collider.gameObject.CompareTag("activador")){
			Destroy (gameObject);
		}
		
		if(other.collider.gameObject.layer == 16){
			Destroy (gameObject);
		}
		
	}
}
