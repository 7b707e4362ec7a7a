/*
 * Plays a sword combo or a star throw. Iniciar enables the component, and Update ends the attack
 * after VELOCIDADCOMBO (0.45 s) by hiding the hit zone, restarting TiempoDeCombo from zero and
 * returning the actor to walking.
 */
using UnityEngine;

public class Atacar : MonoBehaviour {
	public float VELOCIDADCOMBO=0.45f;
	public bool esEstrellita;
	public GameObject sistemAtack;
	public GameObject estrellita;
	Actor actor;
	TiempoDeCombo t;
	int golpe;
	float time;

	void Awake () {
		actor=(Actor) GetComponent(typeof(Actor));
		t=(TiempoDeCombo) GetComponent(typeof(TiempoDeCombo));
	}

	void Update () {
		time+=Time.deltaTime;
		if(time>=VELOCIDADCOMBO)
		{
			sistemAtack.active=false;
			enabled=false;
			t.time=0;
			t.enabled=true;
			actor.EstabaCaminando();
		}
	}
	public void Espada(bool enElAire)
	{
		esEstrellita=false;
		// A disabled TiempoDeCombo means the combo window has closed, so the count starts over.
		if(!t.enabled)
			golpe=0;
		golpe++;
		// Hits 5–7 need their unlock. For example, golpe 4 with GOLPE5 false becomes 5 and then
		// wraps to 1; golpe 7 goes on to 8 and wraps to 1.
		if(golpe>7 || (golpe==5 && !actor.GOLPE5) || (golpe==6 && !actor.GOLPE6) || (golpe==7 && !actor.GOLPE7))
			golpe=1;
		sistemAtack.active=true;
		Iniciar("golpe"+golpe);
	}
	public void Estrellita(bool enElAire)
	{
		esEstrellita=true;
		GameObject lanzada=(GameObject) Instantiate(estrellita,transform.position,transform.rotation);
		Estrellita e=(Estrellita) lanzada.GetComponent(typeof(Estrellita));
		e.adelante=actor.DevuelveDireccionCaminar();
		Iniciar("estrellita");
	}
	void Iniciar(string animacion)
	{
		time=0;
		enabled=true;
		actor.animationCharacter.animation.Play(animacion);
	}
}
