using UnityEngine;

public class ColliderPasarDeNivel : MonoBehaviour 
{
	public int GanarEstaMision;
	public int HabilitarEstaMision;
	public int zonaAIniciarEnelMapa;
	public GameObject camara;
	public GameObject positionPersonaje;
	public GameObject transicion;
	private float time;
	private Transform personaje;
	private bool comboMode;
	#region Funciones
	void Start () {enabled =false;}
	void Update () 
	{
	 camara.transform.Rotate(15*Time.deltaTime,0,0);
		time+=Time.deltaTime;
		if(time>=1.04f)transicion.active =true;
		if(time>=7)
		{
			if(comboMode)
				Application.LoadLevel("MenuMap 1MC");
			else
			{
				StaticClass.jugoUnNivel =true;
				Application.LoadLevel("MenuMap");
			}
		}
	}
	void OnTriggerEnter(Collider other) {
		if(!enabled && other.collider.gameObject.layer ==12)
		{
			personaje = other.collider.gameObject.transform;
			Actor actor = (Actor)other.collider.gameObject.GetComponent(typeof(Actor));
			enabled =true;
			actor.so.PararMusicaDeFondo();
			actor.so.ReproducirMusica(11);
			actor.comandos.active =false;
			actor.Caminar(0);
			StaticClass.ZonaAIniciar = zonaAIniciarEnelMapa;
			 if(actor.comboMode)
			   {
				comboMode =true;
				if(StaticClass.maxComboComboMode>=GanarEstaMision)
				{
					StaticClass.nivelModoCombo[HabilitarEstaMision]=true;
				}
			}
			else{
				if(GanarEstaMision !=0)
				{
				StaticClass.nivelGanado[GanarEstaMision]=true;
				StaticClass.vieneDeEsteNivel =GanarEstaMision;
				}
				
				if(HabilitarEstaMision !=0)
				StaticClass.nivelHabilitado[HabilitarEstaMision]=true;
			}
			StaticClass.monedas=actor.monedas;
			StaticClass.checkpoint =false;
			
			
		}
	}
	void GuardarCambios()
	{
		
	}
	#endregion
}
