/*
 * Slides this object down (bajar) or up (subir) at 10 units per second for timeLimite seconds,
 * then snaps it to posFinal or posInicial, disables itself and switches arrow objects on or off.
 * posMedio flips after each finished move, and which arrows are shown depends on its value.
 * flechaBajar2 is only touched while StaticClass.commentToPay is 0.
 */
using UnityEngine;

public class BajarSubirHabilidades : MonoBehaviour {
	
	public bool bajar;
	public bool subir;
	public float timeLimite;
	private float time;
	
	public GameObject flechaSubir;
	public GameObject flechaBajar;
	public GameObject flechaBajar2;
	public Transform posFinal;
	public Transform posInicial;
	private bool posMedio;
	#region Personaje



	
	#endregion
	#region Funciones

	
	#endregion
	#region Update

	void Update () 
	{
		// time grows on every enabled frame, whichever flag is set.
		time+=Time.deltaTime;
		if(bajar)
		{
			if(time<=timeLimite)
			{
				transform.position-=Vector3.up*Time.deltaTime*10;
			}else
			{
				time=0;
				// Disabling stops Update, so another script must enable the component to start the
				// next move.
				enabled =false;
				flechaSubir.active =true;
				// The snap removes drift from frame-time steps; for example, timeLimite 0.5 moves
				// roughly 5 units before snapping.
				transform.position = posFinal.position;
				if(!posMedio)
				{
	                 if(StaticClass.commentToPay==0)
					 flechaBajar2.active =true;
					posMedio =true;
				}else
				{
					posMedio =false;
					if(StaticClass.commentToPay==0)
						flechaBajar2.active =false;
				}
				
				
				 
			}
			
		}
		if(subir)
		{
			if(time<=timeLimite)
			{
				transform.position+=Vector3.up*Time.deltaTime*10;
			}else
			{
				time=0;
				enabled =false;
                transform.position = posInicial.position;
				if(posMedio)
				{
					flechaBajar.active =true;
					posMedio =false;
					if(StaticClass.commentToPay==0)
						flechaBajar2.active =false;
				}else
				{
	                 if(StaticClass.commentToPay==0)
						flechaBajar2.active =true;
					flechaSubir.active =true;
					posMedio =true;
				}
				
			}
		}
		
	}
	#endregion
}
