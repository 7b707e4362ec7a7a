/*
 * Jumps by setting the rigidbody's upward velocity to FUERZASALTO. The component stays enabled
 * while airborne, and touching layer 15 or 23 disables it. While airborne, Iniciar gives one
 * double jump, keeping horizontal speed, when actor.DOBLESALTO is set.
 */
using UnityEngine;

public class Saltar : MonoBehaviour {
	public float FUERZASALTO=10;
	Actor actor;
	bool dobleSaltoUsado;

	void Awake () {
		actor=(Actor) GetComponent(typeof(Actor));
	}

	public void Iniciar()
	{
		if(!enabled)
		{
			dobleSaltoUsado=false;
			Impulsar(0);
		}else if(actor.DOBLESALTO && !dobleSaltoUsado)
		{
			dobleSaltoUsado=true;
			Impulsar(rigidbody.velocity.x);
		}
	}
	public void SaltarDesdePared()
	{
		// The wall jump pushes sideways at half the force, 5 units a second by default, toward +x
		// if only forward walking was allowed.
		float lado=actor.soloPuedeCaminarParaAdelante ? 1 : -1;
		rigidbody.useGravity=true;
		actor.deslizandosePared=false;
		actor.tocandoLaPared=false;
		actor.soloPuedeCaminarParaAdelante=false;
		actor.soloPuedeCaminarParaAtras=false;
		actor.c.ubicarFrenteDePersonaje(lado>0);
		dobleSaltoUsado=false;
		Impulsar(lado*FUERZASALTO/2);
	}
	void Impulsar(float velocidadX)
	{
		rigidbody.velocity=new Vector3(velocidadX,FUERZASALTO,0);
		actor.animationCharacter.animation.Play("salto");
		enabled=true;
	}
	void OnCollisionEnter(Collision other)
	{
		if(other.collider.gameObject.layer == 15 || other.collider.gameObject.layer == 23)
			enabled=false;
	}
}
