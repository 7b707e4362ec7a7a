/*
 * At scene start, reads the upgrade levels and flags kept in StaticClass and applies them to the
 * player's Actor, SistemVida and RecibirGolpe components, the attack system, a special-effect
 * component and the star projectile, then destroys its own object. Start must fetch every
 * component reference before ChequearKiosco runs, because ChequearKiosco writes through those
 * references. ComboMode is called first inside ChequearKiosco.
 */
using UnityEngine;

public class Cargar : MonoBehaviour {
public GameObject personaje;
public GameObject efectoEspadazo;
public GameObject estrellita;
public GameObject efectoSencillos1Especial;
public GameObject sistemAtack;

Actor a;
SistemVida s;
EfectosSencillos1 e;
SistemAtack sa;
RecibirGolpe r;
Estrellita es;

	// Use this for initialization
	void Start () {

		a = (Actor) personaje.GetComponent (typeof(Actor));
		r = (RecibirGolpe) personaje.GetComponent (typeof(RecibirGolpe));
		s = (SistemVida) personaje.GetComponent (typeof(SistemVida));
		e = (EfectosSencillos1) efectoSencillos1Especial.GetComponent (typeof(EfectosSencillos1));
		sa = (SistemAtack) sistemAtack.GetComponent (typeof(SistemAtack));
		es = (Estrellita) estrellita.GetComponent (typeof(Estrellita));
		ChequearKiosco ();

					// Removing this object after setup stops the upgrades from being applied a
					// second time.
					Destroy (this.gameObject);
	}
	void ComboMode()
	{
		if(StaticClass.empezarConLaEspecial)
		{
			// Re-fetches the Actor's SistemVida reference before using it, so the GUI update below
			// does not depend on whether the Actor has already set that field.
			a.sv=(SistemVida) personaje.GetComponent(typeof(SistemVida));
			a.sv.ActualizarGUIEspecial(14);
			a.usarEspecial=true;
		}
		// Copies the value only after at least one purchase; at zero, the Actor keeps its own
		// value.
		if(StaticClass.EspecialCargarRapido>=1)
		{
			a.ESPECIALPUNTOCOMPRADO=StaticClass.EspecialCargarRapido;
		}
	}
	void ChequearKiosco()
	{
		ComboMode ();
		// The half-unit left shift is applied on every load, whatever the upgrade levels are.
		sistemAtack.transform.position-=new Vector3(0.5f,0,0);

		// When pasoElJuego is 0, only rango 1 or 2 enlarges the hitbox and sword effect; any other
		// pasoElJuego gives the largest fixed growth. For example, rango 2 adds 8 to z and 3 to x,
		// while rango 3 or more adds nothing here.
		if(StaticClass.pasoElJuego==0)
		{

			if(StaticClass.rango>=1)
			{
				if(StaticClass.rango==1)
				{
					sistemAtack.transform.localScale += new Vector3(0,0,3);
					efectoEspadazo.transform.localScale += new Vector3(1.5f,0,0);
				}
				if(StaticClass.rango==2)
				{
					sistemAtack.transform.localScale += new Vector3(0,0,8);
					efectoEspadazo.transform.localScale += new Vector3(3,0,0);
				}
			}
		}
		else
		{
			sistemAtack.transform.localScale += new Vector3(0,0,40);
			efectoEspadazo.transform.localScale += new Vector3(5,0,0);
		
		
		}

		if(StaticClass.rangoEstrella>=1)
		{
			if(StaticClass.rangoEstrella==1)
				estrellita.transform.localScale += new Vector3(0,0.5f,0.5f);
			if(StaticClass.rangoEstrella==2)
				estrellita.transform.localScale += new Vector3(0,1,1);
		}

		// poder and LIMITEESTRELLAS both take the star count, so the player starts with a full
		// star supply.
		a.vida=StaticClass.resureccion;
		a.poder=StaticClass.estrellitas;
		a.LIMITEESTRELLAS=StaticClass.estrellitas;
		a.vitalidad=StaticClass.vida;
		s.TOTALVIDA=StaticClass.vida;
		s.TOTALPODER=StaticClass.estrellitas;
		if(StaticClass.dobleSalto)
			a.DOBLESALTO=true;

		if(StaticClass.extraTime>=1)
		{
			// extraTime levels 1, 2 and 3 give 12, 16 and 20 animations; any other level keeps the
			// existing count.
			if(StaticClass.extraTime==1)e.cantidadDeAnimaciones=12;
			if(StaticClass.extraTime==2)e.cantidadDeAnimaciones=16;
			if(StaticClass.extraTime==3)e.cantidadDeAnimaciones=20;
		}

		// Gated on ActualizacionGolpe but branched on golpe; each golpe level enables its own blow
		// plus all lower ones, so golpe 3 turns on GOLPE5, GOLPE6 and GOLPE7.
		if(StaticClass.ActualizacionGolpe>=1)
		{
			if(StaticClass.golpe==1)a.GOLPE5=true;
			if(StaticClass.golpe==2)
			{
				a.GOLPE6=true;
				a.GOLPE5=true;
			}
			if(StaticClass.golpe==3)
			{
				a.GOLPE7=true;
				a.GOLPE6=true;
				a.GOLPE5=true;
			}
						
		}

		if(StaticClass.destroyEnemyShot)
			sa.ROMPERDISPAROENEMIGO=true;

		if(StaticClass.endurance)
			r.ARMOR=1;

		// Any level turns piercing on, and levels 1 to 3 set the number of enemies pierced equal
		// to the level.
		if(StaticClass.estrellaPerforante>=1)
		{
			es.PERFORARENEMIGO=true;
			if(StaticClass.estrellaPerforante==1)es.CANTIDADPERFORADAS=1;
			if(StaticClass.estrellaPerforante==2)es.CANTIDADPERFORADAS=2;
			if(StaticClass.estrellaPerforante==3)es.CANTIDADPERFORADAS=3;
		}




	}
}
