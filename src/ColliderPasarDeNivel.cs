/*
 * Level-exit trigger. When a layer-12 object enters while the component is disabled, it records
 * the result in StaticClass, stops the actor's commands and music, saves progress to PlayerPrefs
 * and enables itself. Update then spins the camera, shows the transition after 1.04 seconds and
 * loads a map scene after 7 seconds. It picks the combo-mode map if the actor was in combo mode.
 * The enabled flag also guards the trigger, so it fires only once.
 */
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
	/// <summary>
	/// Starting disabled keeps the camera spin and the scene timer idle until the trigger fires.
	/// </summary>
	void Start () {enabled =false;}
	void Update () 
	{
	 camara.transform.Rotate(15*Time.deltaTime,0,0);
		time+=Time.deltaTime;
		if(time>=1.04f)transicion.active =true;
		// Only the normal path sets jugoUnNivel before loading the map.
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
		// Checking !enabled makes later entries do nothing once the exit sequence has begun.
		if(!enabled && other.collider.gameObject.layer ==12)
		{
			personaje = other.collider.gameObject.transform;
			Actor actor = (Actor)other.collider.gameObject.GetComponent(typeof(Actor));
			enabled =true;
			// The layer-12 object must carry an Actor, because its so and comandos members are
			// used directly.
			actor.so.PararMusicaDeFondo();
			actor.so.ReproducirMusica(11);
			actor.comandos.active =false;
			actor.Caminar(0);
			StaticClass.ZonaAIniciar = zonaAIniciarEnelMapa;
			 if(actor.comboMode)
			   {
				comboMode =true;
				// Here GanarEstaMision is compared with the best combo. For example,
				// GanarEstaMision 50 and maxComboComboMode 62 unlock
				// nivelModoCombo[HabilitarEstaMision].
				if(StaticClass.maxComboComboMode>=GanarEstaMision)
				{
					StaticClass.nivelModoCombo[HabilitarEstaMision]=true;
				}
			}
			else{
				// Zero means there is nothing to mark, and index 0 is never saved or loaded.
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
			// Progress is written at the moment of the trigger, before the seven-second wait.
			GuardarCambios();
			
		}
	}
	/// <summary>
	/// Stores each StaticClass value under its own key, with booleans stored as 1 or 0.
	/// ComandosIntro.Cargar reads the same keys back, so a renamed key must change in both places.
	/// </summary>
	void GuardarCambios()
	{
		PlayerPrefs.SetInt("bonusDiario",StaticClass.bonusDiario);
		PlayerPrefs.SetInt("dia",StaticClass.dia);
		PlayerPrefs.SetInt("monedas",StaticClass.monedas);
		PlayerPrefs.SetInt("resureccion",StaticClass.resureccion);
		PlayerPrefs.SetInt("rango",StaticClass.rango);
		PlayerPrefs.SetInt("rangoEstrella",StaticClass.rangoEstrella);
		PlayerPrefs.SetInt("estrellitas",StaticClass.estrellitas);
		PlayerPrefs.SetInt("vida",StaticClass.vida);
		PlayerPrefs.SetInt("extraTime",StaticClass.extraTime);
		PlayerPrefs.SetInt("golpe",StaticClass.golpe);
		PlayerPrefs.SetInt("estrellaPerforante",StaticClass.estrellaPerforante);
		PlayerPrefs.SetInt("EspecialCargarRapido",StaticClass.EspecialCargarRapido);
		PlayerPrefs.SetInt("dobleSalto",StaticClass.dobleSalto?1:0);
		PlayerPrefs.SetInt("destroyEnemyShot",StaticClass.destroyEnemyShot?1:0);
		PlayerPrefs.SetInt("endurance",StaticClass.endurance?1:0);
		PlayerPrefs.SetInt("empezarConLaEspecial",StaticClass.empezarConLaEspecial?1:0);
		PlayerPrefs.SetInt("ActualizacionResurreccion",StaticClass.ActualizacionResurreccion);
		PlayerPrefs.SetInt("ActualizacionDobleSalto",StaticClass.ActualizacionDobleSalto);
		PlayerPrefs.SetInt("ActualizacionEstrellitas",StaticClass.ActualizacionEstrellitas);
		PlayerPrefs.SetInt("ActualizacionRangoEspada",StaticClass.ActualizacionRangoEspada);
		PlayerPrefs.SetInt("ActualizacionVida",StaticClass.ActualizacionVida);
		PlayerPrefs.SetInt("ActualizacionExtraTime",StaticClass.ActualizacionExtraTime);
		PlayerPrefs.SetInt("ActualizacionGolpe",StaticClass.ActualizacionGolpe);
		PlayerPrefs.SetInt("ActualizacionRangoEstrella",StaticClass.ActualizacionRangoEstrella);
		PlayerPrefs.SetInt("ActualizacionDestroyEnemyShot",StaticClass.ActualizacionDestroyEnemyShot);
		PlayerPrefs.SetInt("ActualizacionEndurance",StaticClass.ActualizacionEndurance);
		PlayerPrefs.SetInt("ActualizacionEstrellaPerforante",StaticClass.ActualizacionEstrellaPerforante);
		PlayerPrefs.SetInt("ActualizacionEspecialCargarRapido",StaticClass.ActualizacionEspecialCargarRapido);
		PlayerPrefs.SetInt("ActualizacionEmpezarConLaEspecial",StaticClass.ActualizacionEmpezarConLaEspecial);
		PlayerPrefs.SetInt("commentToPay",StaticClass.commentToPay);
		PlayerPrefs.SetInt("key",StaticClass.key);
		// nivelGanado.Length bounds all five arrays, so each of the others must be at least as
		// long.
		for(int x=1; x<StaticClass.nivelGanado.Length;x++)
		{
			PlayerPrefs.SetInt("nivelGanado"+x.ToString(),StaticClass.nivelGanado[x]?1:0);
			PlayerPrefs.SetInt("nivelHabilitado"+x.ToString(),StaticClass.nivelHabilitado[x]?1:0);
			PlayerPrefs.SetInt("PortonesAbiertos"+x.ToString(),StaticClass.PortonesAbiertos[x]?1:0);
			PlayerPrefs.SetInt("nivelHabilitadoCM"+x.ToString(),StaticClass.nivelModoCombo[x]?1:0);
			PlayerPrefs.SetInt("nivelGanadoTapJoy"+x.ToString(),StaticClass.nivelGanadoTapJoy[x]?1:0);
		}
	}
	#endregion
}
