/*
 * Title-menu controller. Update passes each new touch from the first two fingers to
 * TocarLaPantalla, which raycasts into the scene and acts on tagged layer-21 buttons. A button may
 * set the play, exit or continueGame flag and show the transition, toggle a confirm dialog, or
 * open an external page. Once a flag is set, Update waits 1.5 seconds and then loads the map or
 * quits; when continuing, it loads saved progress first. Cargar turns the ints written by
 * ColliderPasarDeNivel.GuardarCambios back into StaticClass values.
 */
using UnityEngine;

public class ComandosIntro : MonoBehaviour 
{
	public GameObject transicion;
	public GameObject dialogo;
	public GameObject contenedorDeBotones;
	public GameObject comboModeMensaje;
	public GameObject comboModePlay;
	public Material comboModeHabilitado;
	public Texture  efectoBoton;

	public bool play; 
	public bool exit;
	public bool continueGame;
	public bool isMenuMarketing;
	public bool comboMode; 
	/// <summary>
	/// play, continueGame and exit all use this one timer. Each of them also activates transicion,
	/// which blocks further layer-21 button hits.
	/// </summary>
	private float time;
	public TextMesh log;
	void logChartBoost()
	{
	}
	void Start () 
	{
		TapjoyAndroid.init ("TAPJOY_APP_ID","TAPJOY_SECRET_KEY");
		// -1 equals SleepTimeout.NeverSleep, which keeps the screen on.
		Screen.sleepTimeout =  -1;
	}

	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install loads zeros and false
	/// values. Any nonzero stored int reads as true, and the loops start at index 1 to match the
	/// save side.
	/// </summary>
	void Cargar()
	{ 
		StaticClass.jugandoComboMode =false;
		StaticClass.bonusDiario = PlayerPrefs.GetInt("bonusDiario");
		StaticClass.dia = PlayerPrefs.GetInt("dia"); 
		StaticClass.monedas = PlayerPrefs.GetInt("monedas");
		StaticClass.resureccion = PlayerPrefs.GetInt("resureccion");
		StaticClass.rango = PlayerPrefs.GetInt("rango");
		StaticClass.rangoEstrella = PlayerPrefs.GetInt("rangoEstrella");
		StaticClass.estrellitas = PlayerPrefs.GetInt("estrellitas");
		StaticClass.vida = PlayerPrefs.GetInt("vida");
		StaticClass.extraTime = PlayerPrefs.GetInt("extraTime");
		StaticClass.golpe = PlayerPrefs.GetInt("golpe");
		StaticClass.estrellaPerforante = PlayerPrefs.GetInt("estrellaPerforante");
		StaticClass.EspecialCargarRapido = PlayerPrefs.GetInt("EspecialCargarRapido");
		int a = PlayerPrefs.GetInt("dobleSalto");
     if(a==0){
			StaticClass.dobleSalto=false;
		}
		else
		{
			StaticClass.dobleSalto=true;
		}
		int dd = PlayerPrefs.GetInt("destroyEnemyShot");
     if(dd==0){StaticClass.destroyEnemyShot=false;}
		else
		{
			StaticClass.destroyEnemyShot=true;
		}
		int c = PlayerPrefs.GetInt("endurance");
         if(c==0){StaticClass.endurance=false;}
		else
		{
			StaticClass.endurance=true;
		}
		int e = PlayerPrefs.GetInt("empezarConLaEspecial");
		if(e==0){StaticClass.empezarConLaEspecial=false;}
		else
		{
			StaticClass.empezarConLaEspecial=true;
		}
				
		StaticClass.ActualizacionResurreccion = PlayerPrefs.GetInt("ActualizacionResurreccion");
		StaticClass.ActualizacionDobleSalto = PlayerPrefs.GetInt("ActualizacionDobleSalto");
		StaticClass.ActualizacionEstrellitas = PlayerPrefs.GetInt("ActualizacionEstrellitas");
		StaticClass.ActualizacionRangoEspada = PlayerPrefs.GetInt("ActualizacionRangoEspada");
		StaticClass.ActualizacionVida= PlayerPrefs.GetInt("ActualizacionVida");
		StaticClass.ActualizacionExtraTime= PlayerPrefs.GetInt("ActualizacionExtraTime");
		StaticClass.ActualizacionGolpe= PlayerPrefs.GetInt("ActualizacionGolpe");
		StaticClass.ActualizacionRangoEstrella= PlayerPrefs.GetInt("ActualizacionRangoEstrella");
		StaticClass.ActualizacionDestroyEnemyShot= PlayerPrefs.GetInt("ActualizacionDestroyEnemyShot");
		StaticClass.ActualizacionEndurance= PlayerPrefs.GetInt("ActualizacionEndurance");
		StaticClass.ActualizacionEstrellaPerforante= PlayerPrefs.GetInt("ActualizacionEstrellaPerforante");
		StaticClass.ActualizacionEspecialCargarRapido= PlayerPrefs.GetInt("ActualizacionEspecialCargarRapido");
		StaticClass.ActualizacionEmpezarConLaEspecial= PlayerPrefs.GetInt("ActualizacionEmpezarConLaEspecial");
		// This value is not among the saved keys, so loading always starts it at 0.
		StaticClass.vieneDeEsteNivel =0;
		StaticClass.commentToPay= PlayerPrefs.GetInt("commentToPay");
		StaticClass.key= PlayerPrefs.GetInt("key");
		for(int x=1; x<StaticClass.nivelGanado.Length;x++)
		{
			int b = PlayerPrefs.GetInt("nivelGanado"+x.ToString());
			if(b==0){StaticClass.nivelGanado[x]=false;}
		else
		{
			StaticClass.nivelGanado[x]=true;
		}
		}
		
		for(int x=1; x<StaticClass.nivelHabilitado.Length;x++)
		{
			int d = PlayerPrefs.GetInt("nivelHabilitado"+x.ToString());
			if(d==0){StaticClass.nivelHabilitado[x]=false;}
		else
		{
			StaticClass.nivelHabilitado[x]=true;
		}
		}
		
		for(int x=1; x<StaticClass.PortonesAbiertos.Length;x++)
		{
			int f = PlayerPrefs.GetInt("PortonesAbiertos"+x.ToString());
			if(f==0){StaticClass.PortonesAbiertos[x]=false;}
		else
		{
			StaticClass.PortonesAbiertos[x]=true;
		}
		}
		
		for(int i=1;i<StaticClass.nivelModoCombo.Length;i++)
		{
			int hc = PlayerPrefs.GetInt("nivelHabilitadoCM"+i.ToString());
			if(hc==0){StaticClass.nivelModoCombo[i]=false;}
			else{StaticClass.nivelModoCombo[i]=true;}
			
		}
		
		for(int i=1;i<StaticClass.nivelGanadoTapJoy.Length;i++)
		{
			int hc = PlayerPrefs.GetInt("nivelGanadoTapJoy"+i.ToString());
			if(hc==0){StaticClass.nivelGanadoTapJoy[i]=false;}
			else{StaticClass.nivelGanadoTapJoy[i]=true;}
			
		}
		
		
		
	}
	void  Update () 
	{
		// Only fingers 0 and 1 are checked, and only in the Began phase, so a finger that stays
		// down fires once.
		if(Input.touchCount>0)
		{
			Touch touch = Input.GetTouch(0);
			if(touch.phase == TouchPhase.Began){
				
				TocarLaPantalla(0,true);}
			
			if(Input.touchCount>1)
			{
			Touch touch1 = Input.GetTouch(1);
			if(touch1.phase == TouchPhase.Began){
				
				TocarLaPantalla(1,true);}
			}
		}
		
		if(play)
		{
			time+=Time.deltaTime;
			if(time>=1.5f)
			{
				Application.LoadLevel("MenuMap");
			}
		}
		if(continueGame)
		{
			time+=Time.deltaTime;
			if(time>=1.5f)
			{
				
				// Progress is loaded only when the stored coin count is above zero and this is not
				// the marketing menu. In any other case StaticClass keeps its in-memory values.
				if(PlayerPrefs.GetInt("monedas")>0 && !isMenuMarketing)
					Cargar();
				
				if(!comboMode)
					Application.LoadLevel("MenuMap");
				else
				{
					// StaticClass is static, so this flag survives the scene load and the map
					// scene can read it.
					StaticClass.jugandoComboMode =true;
					Application.LoadLevel("MenuMap 1MC");
				}
			}
		}
		if(exit)
		{
			time+=Time.deltaTime;
			if(time>=1.5f)
			{
				
			  Application.Quit();
			}
		}
		
 	}
	
	/// <summary>
	/// Casts a ray from the main camera through the position of touch dedo. The first collider hit
	/// decides the action.
	/// </summary>
	void TocarLaPantalla(int dedo, bool tocando)
	{
		Ray ray = Camera.mainCamera.ScreenPointToRay(Input.GetTouch(dedo).position);
		RaycastHit hit;
		if(Physics.Raycast(ray,out hit,Mathf.Infinity))
		{
			// While transicion is active, layer-21 buttons are ignored, so no second choice can be
			// made during the 1.5-second wait.
			if(hit.collider.gameObject.layer==21 && !transicion.active)
			{
				if(hit.collider.gameObject.CompareTag("cargarMenuMap"))
				{
				  Application.LoadLevel("MenuMap");
				}
				if(hit.collider.gameObject.CompareTag("Salir"))
				{
					hit.collider.gameObject.renderer.material.mainTexture=efectoBoton;
					transicion.active =true;
					exit=true;
				}
				if(hit.collider.gameObject.CompareTag("Play"))
				{
					// With zero stored coins the game starts at once. Otherwise dialogo asks for
					// confirmation: "yes" starts play, and "no" brings the buttons back.
					if(PlayerPrefs.GetInt("monedas")==0)
					{
					 hit.collider.gameObject.renderer.material.mainTexture=efectoBoton;
					 transicion.active =true;
					 play=true;
					}
					else
					{
						dialogo.SetActiveRecursively(true);
						contenedorDeBotones.SetActiveRecursively(false);
					}
					
				}
				if(hit.collider.gameObject.CompareTag("Continue"))
				{
					hit.collider.gameObject.renderer.material.mainTexture=efectoBoton;
					transicion.active =true;
					continueGame=true;
				}
				// These four tags only open external pages in the browser or store and change no
				// state.
				if(hit.collider.gameObject.CompareTag("facebook"))
				{
					Application.OpenURL("https://www.facebook.com/ExampleStudio");
				}
				if(hit.collider.gameObject.CompareTag("zona1"))
				{
					Application.OpenURL("https://twitter.com/ExampleStudio");
				}
				if(hit.collider.gameObject.CompareTag("zona2"))
				{
					Application.OpenURL("market://details?id=com.example.game");
				}
				if(hit.collider.gameObject.CompareTag("zona3"))
				{
					Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
				}
				if(hit.collider.gameObject.CompareTag("yes"))
				{
					transicion.active =true;
					play=true;
				}
				if(hit.collider.gameObject.CompareTag("no"))
				{
					dialogo.SetActiveRecursively(false);
					contenedorDeBotones.SetActiveRecursively(true);
				}
				if (hit.collider.gameObject.CompareTag("comboMode"))
				{
					// Combo mode needs pasoElJuego of at least 1. It reuses the continueGame path,
					// so saved progress is loaded and the combo map is chosen.
					if (StaticClass.pasoElJuego >=1)
					{
						transicion.active = true;
						comboMode = true;
						continueGame = true;
					}
					else
					{
						comboModeMensaje.active = true;
					}


				}
			}
			// A layer-14 hit loads the map at once, with no transition, no timer and no check of
			// transicion.
			if(hit.collider.gameObject.layer==14)
			{
				Application.LoadLevel("MenuMap");
			}
		}
	}
}
