/*
 * Moves the player along x at actor.velocidad units a second while enabled, toward +x when
 * adelante is set, otherwise toward -x. Iniciar(0) goes forward and any other value goes back;
 * Finalizar stops and returns the actor to idle.
 */
using UnityEngine;

public class Caminar : MonoBehaviour {
	public bool adelante;
	Actor actor;

	void Awake () {
		actor=(Actor) GetComponent(typeof(Actor));
	}

	void Update () {
		if(adelante)
			transform.position+=Vector3.right*actor.velocidad*Time.deltaTime;
		else
			transform.position-=Vector3.right*actor.velocidad*Time.deltaTime;
	}
	public void Iniciar(int direccion)
	{
		adelante=direccion==0;
		ubicarFrenteDePersonaje(adelante);
		enabled=true;
		actor.animationCharacter.animation.CrossFade("correr");
	}
	public void Finalizar()
	{
		enabled=false;
		actor.habilitarAnimacionIlde();
	}
	public void ubicarFrenteDePersonaje(bool haciaAdelante)
	{
		// The model copies the marker's rotation and position (90° or 270° in Nivel).
		Transform frente=haciaAdelante ? actor.derecha : actor.izquierda;
		actor.animationCharacter.transform.rotation=frente.rotation;
		actor.animationCharacter.transform.position=frente.position;
	}
}
