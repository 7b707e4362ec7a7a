/*
 * Takes damage minus ARMOR. At zero vitality the actor dies and the lost menu opens. Otherwise the
 * player is knocked back, commands are suspended, and Update restores them after one second.
 */
using UnityEngine;

public class RecibirGolpe : MonoBehaviour {
	public int ARMOR;
	Actor actor;
	float time;

	void Awake () {
		actor=(Actor) GetComponent(typeof(Actor));
	}

	void Update () {
		time+=Time.deltaTime;
		if(time>=1)
		{
			enabled=false;
			actor.ActivarComandos();
		}
	}
	public void Golpe(int danio, Collision other)
	{
		actor.vitalidad-=danio-ARMOR;
		actor.ActualizarGuiVida();
		if(actor.vitalidad<=0)
		{
			actor.animationCharacter.animation.Play("muerte");
			Menus m=(Menus) GameObject.Find("Menu Pausa").GetComponent(typeof(Menus));
			m.IniciarMenuPerdiste();
			return;
		}
		// Pushes the player away from the hitter; a hitter at larger x gives a velocity of (-5, 5,
		// 0).
		float lado=transform.position.x<other.transform.position.x ? -1 : 1;
		rigidbody.velocity=new Vector3(lado*5,5,0);
		actor.animationCharacter.animation.Play("golpe");
		actor.DesactivarComandos();
		time=0;
		enabled=true;
	}
}
