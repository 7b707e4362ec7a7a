/*
 * Moves the platform along world X at velocidad for timeRecorrido seconds, then back for the same
 * time, and repeats. With soloida set, it stops after one round trip. time counts up while going
 * out and down while returning, so both legs last the same time.
 */
using UnityEngine;

public class PlataformaMovil : MonoBehaviour 
{
	public bool soloida;
	public float timeRecorrido;
	public float velocidad;
	private float time;
	private bool retrocediendo;
	private bool avanzando=true;
	// Update is called once per frame
	void Update () 
	{
		if(avanzando)
		{
			time+=Time.deltaTime;
			if(time>=timeRecorrido){avanzando=false;retrocediendo=true;}
		}
		if(retrocediendo){
			time-=Time.deltaTime;
			if(time<=0){
				if(!soloida){
				avanzando=true;
				retrocediendo=false;}
				else{
					enabled =false;}
			}
		}
		if(avanzando)transform.position+=Vector3.right*velocidad*Time.deltaTime;
		if(retrocediendo)transform.position-=Vector3.right*velocidad*Time.deltaTime;
	}
	/// <summary>
	/// Layer-12 objects resting on the platform get the same displacement each frame, so they ride
	/// along. Example: velocidad 2 at 60 fps moves both by about 0.033 units per frame.
	/// </summary>
	void OnCollisionStay(Collision other) 
	{
		if(other.collider.gameObject.layer==12){
			if(avanzando) other.transform.position+=Vector3.right*velocidad*Time.deltaTime;
			if(retrocediendo)other.transform.position-=Vector3.right*velocidad*Time.deltaTime;}

	}
}
