/*
 * Central controller for a Unity player character. In Start it caches the sibling components for
 * walking, jumping, attacking, combo timing, life and hit reaction, then routes input commands to
 * them. Each action is gated on which of those components is currently enabled, so the enabled
 * flags of Caminar, Saltar and Atacar act as shared walking, airborne and attacking state.
 * Collision callbacks change state: floor contact resets the fall threshold and wall flags, wall
 * contact turns gravity off and fixes the facing side, harmful layers call the hit reaction, and
 * triggers collect coins and stars. Coin totals are loaded from StaticClass, and combo records are
 * stored there.
 */
using UnityEngine;

public class Actor : MonoBehaviour {
	public bool comboMode;
	public TextMesh MaxCombo;
	public Caminar c;			
	public Saltar s;			
	public Atacar a;			
	private SistemaMoneda sm;   
	public Sonido so;           
	private TiempoDeCombo t;    
	public SistemVida sv;		
	public Comandos co;			
	private RecibirGolpe re;	
	public GameObject checkPoint;		
	public GameObject checkPointEfect;	
	public GameObject efectRecibirGolpe;
	public GameObject comandos;			
	public GameObject animationCharacter;	
	public GameObject sistemaDeMoneda;		
	public GameObject sonido;				
	public Transform derecha;	
	public Transform izquierda;	
	public float velocidad;		
	public GameObject efectMoneda;		
	public GameObject efectPiso;	
	public int monedas;			
	public TextMesh monedasGui;	
	public int vida;			
	public int vitalidad;		
	public int poder;			
	public int especial;		
	public bool usarEspecial;	
	public Transform palanca;	
	public bool deslizandosePared;					
	public bool caminarParaAdelante;				
	public bool caminarParaAtras;					
	public bool DOBLESALTO;							
	public bool GOLPE5;								
	public bool GOLPE6;								
	public bool GOLPE7;								
	/// <summary>
	/// Upper cap applied to poder when stars are picked up.
	/// </summary>
	public int LIMITEESTRELLAS;						
	public bool cayendo;							
	/// <summary>
	/// Height one unit below the last floor or wall contact (or the start position); dropping under
	/// it counts as falling.
	/// </summary>
	public float limiteMenor;						
	public GameObject efectoDesilzarse;				
	/// <summary>
	/// Blocks repeated slide boosts until DesactivarDeslizar clears it on the next collision.
	/// </summary>
	private bool onDesilzarse = false;				
	public GameObject especialGOEfect;				
	/// <summary>
	/// Base value that especial is reset to when the special ends.
	/// </summary>
	public int ESPECIALPUNTOCOMPRADO = 0;			
	/// <summary>
	/// Set while clinging to a wall so that only the direction away from the wall can start
	/// walking.
	/// </summary>
	public bool soloPuedeCaminarParaAtras=false;	
	public bool soloPuedeCaminarParaAdelante;		
		public bool tocandoLaPared;
	private bool rotar;


	/// <summary>
	/// Plays idle only when the walking component is not running.
	/// </summary>
	public void habilitarAnimacionIlde()
	{
		if(!c.enabled)
		{
			animationCharacter.animation.CrossFade("idle");
		}
	}
	public bool DevuelveDireccionCaminar()
	{
		return c.adelante;
	}


	void Admob()
	{

	}
	void Start () {
		Admob();

		if(GoogleAnalytics.instance)
			GoogleAnalytics.instance.LogScreen(Application.loadedLevelName);

		if(comboMode)
		{
			StaticClass.maxComboComboMode = 0;
			MaxCombo.text = StaticClass.maxComboComboMode.ToString();
		}
		// Example: starting at y=5 gives limiteMenor=4.
		limiteMenor=transform.position.y-1;		
		so=(Sonido) sonido.gameObject.GetComponent(typeof(Sonido));
		sm=(SistemaMoneda) sistemaDeMoneda.gameObject.GetComponent(typeof(SistemaMoneda));
		c=(Caminar) gameObject.GetComponent(typeof(Caminar));
		s=(Saltar) gameObject.GetComponent(typeof(Saltar));
		a=(Atacar) gameObject.GetComponent(typeof(Atacar));
		t=(TiempoDeCombo) gameObject.GetComponent(typeof(TiempoDeCombo));
		sv=(SistemVida) gameObject.GetComponent(typeof(SistemVida));
		co=(Comandos) comandos.gameObject.GetComponent(typeof(Comandos));
		re=(RecibirGolpe) gameObject.GetComponent(typeof(RecibirGolpe));
		sv.ActualizarGUIPoder(poder);
		sv.ActualizarGUIVida(vitalidad);
		Cargar ();
		// A checkpoint reached earlier moves the player to it and consumes the checkpoint object.
		if(StaticClass.checkpoint)
		{
			transform.position=checkPoint.transform.position;
			ChekPoint();
		}
	}
	
	
	void Update () {
		// Skipped while wall-sliding or already falling, so the fall animation and the airborne
		// state start once per drop.
		if(!deslizandosePared && !cayendo)
		{
			Gravedad();
		}
	}
	public void Gravedad()
	{
		// Setting cayendo stops Update from calling this again until a floor contact clears it.
		if(transform.position.y<limiteMenor)
		{
			animationCharacter.animation.CrossFade("saltoAbajo");
			s.enabled=true;
			cayendo=true;
		}
	}
	public void Deslizarte()
	{
		// Only one boost per airborne phase; it works only while the jump component is enabled,
		// and it adds 20 units of forward velocity.
		if(onDesilzarse)
		{
			return;
		}
		if(s.enabled)
		{
			onDesilzarse=true;
			so.Reproducir(16);
			efectoDesilzarse.SetActive(true);
			animationCharacter.animation.CrossFade("vueltaAire");
			rigidbody.velocity+= transform.forward*20;
		}
	}
	public void Especial()
	{
		so.Reproducir(12);
		especialGOEfect.active=true;
		// Shortens the combo interval from 0.45 to 0.25 and raises speed from 11 to 13;
		// SeAcaboLaEspecial restores both values.
		a.VELOCIDADCOMBO=0.25f;
		velocidad=13;
		sv.botonEspecial.gameObject.renderer.material.mainTexture=sv.especialList[16];
		usarEspecial=false;

	}
	public void SeAcaboLaEspecial()
	{
		a.VELOCIDADCOMBO=0.45f;
		velocidad=11;
		especial=0+ESPECIALPUNTOCOMPRADO;
		sv.ActualizarGUIEspecial(especial);
	}
	public void DesactivarComandos()
	{
		co.enabled=false;
	}
	public void ActivarComandos()
	{
		co.enabled=true;
	}
	
	
	/// <summary>
	/// direccion 0 walks forward, 1 walks back, and 2 or more stops. The call is ignored during an
	/// attack, and a stop is ignored while jumping.
	/// </summary>
	public void Caminar(int direccion)
	{
		if(!a.enabled)
		{
			if(!deslizandosePared)
			{
				if(direccion<2)
				{
					c.Iniciar(direccion);
				}else
				{
					if(!s.enabled)
						c.Finalizar();
				}
			}else{
				// On a wall, only the side allowed by the facing flags can start a walk.
				if(direccion==0 && soloPuedeCaminarParaAdelante)
				{
					c.Iniciar(0);
				}
				if(direccion==1 && soloPuedeCaminarParaAtras)
				{
					c.Iniciar(1);
				}
			}
		}
	}
	
	
	
	/// <summary>
	/// On the ground it stops walking and starts a ground sword attack; in the air it starts the
	/// aerial variant (true). Either way it does nothing while an attack is already running.
	/// </summary>
	public void AtacarEspada()
	{
		if(!s.enabled)// sino esta en el aire
		{
			if(c.enabled)
			{
				c.Finalizar();
			}
			if(!a.enabled)
			{
				a.Espada(false);
			}
		}else if(!a.enabled)
		{
			a.Espada(true);
		}
	}
	public void AtacarEstrellita()
	{
		// One poder is spent only when an attack actually starts; with no poder left it plays
		// sound 6 instead.
		if(poder>=1)
		{
			if(!s.enabled)// sino esta en el aire
			{
				if(c.enabled)
				{
					c.Finalizar();
				}
				if(!a.enabled)
				{
					poder-=1;
					sv.ActualizarGUIPoder(poder);
					a.Estrellita(false);
				}
			}else if(!a.enabled)
			{
				poder-=1;
				sv.ActualizarGUIPoder(poder);
				a.Estrellita(true);
			}
		}else
		{
			so.Reproducir(6);
		}
		

	}

	private void Cargar()
	{
		monedas=StaticClass.monedas;
		monedasGui.text=monedas.ToString();
	}
	
	public void Saltar()
	{
		// The combo timer is stopped and reset before the checks, even when the jump is then
		// rejected.
		t.enabled=false;
		t.time=0;
		if(!a.enabled)
		{
			if(!deslizandosePared)
			{
				s.Iniciar();
			}else if(tocandoLaPared)
			{
				s.SaltarDesdePared();
			}
		}
	}
	private void ResetiarTreparseEnLaPared()
	{
		deslizandosePared=false;
		soloPuedeCaminarParaAdelante=false;
		soloPuedeCaminarParaAtras=false;
	}
	
	/// <summary>
	/// After landing, walking resumes from the D/A keys first, then from the held direction flags;
	/// otherwise any walk is stopped.
	/// </summary>
	public void EstabaCaminando()
	{
		if(Input.GetKey(KeyCode.D))
		{
			c.Iniciar(0);
		}else if(Input.GetKey(KeyCode.A))
		{
			c.Iniciar(1);
		}else if(caminarParaAdelante)
		{
			c.Iniciar(0);
		}else if(caminarParaAtras)
		{
			c.Iniciar(1);
		}else if(c.enabled)
		{
			c.Finalizar();
		}
	}
	
	
	public void ComboMode(int valor)
	{
		// Uses >=, so an equal value also rewrites the display.
		if(valor >= StaticClass.maxComboComboMode)
		{
			MaxCombo.text=valor.ToString();
			StaticClass.maxComboComboMode=valor;
		}
	}

	public void SumarMonedas(int valor)
	{
		so.Reproducir(15);
		monedas+=valor;
		monedasGui.text=monedas.ToString();
	}

	public void ActualizarGuiVida()
	{
		sv.ActualizarGUIVida(vitalidad);
	}
	
	private void ChekPoint()
	{
		so.Reproducir(13);
		checkPointEfect.transform.position=checkPoint.transform.position;
		// The checkpoint object is destroyed, and its effect is shown at its former position.
		Destroy(checkPoint.gameObject);
		checkPointEfect.active=true;
	}
	
	void OnCollisionEnter(Collision other)
	{
			
		// CHOCO CON UN PLANETA
		if(other.collider.gameObject.layer == 25)
		{
			DesactivarDeslizar ();		
			// A planet hits for 2 only when no hit reaction is already running; the enemy and
			// death layers pass 100 every time.
			if(!re.enabled)
			{
				efectRecibirGolpe.transform.position=transform.position;
				efectRecibirGolpe.active=true;
				re.Golpe(2,other);
			}
		}
		// CHOCO CON UN ENEMIGO
		if(other.collider.gameObject.layer ==22)
		{
			re.Golpe(100,other);
		}
		//MUERTE
		if(other.collider.gameObject.layer ==26)
		{
			re.Golpe(100,other);
		}
		//CHEKPOINT
		if(other.collider.gameObject.layer == 24)
		{
			StaticClass.checkpoint=true;
			ChekPoint();
		}
		//CHOCO CONTRA EL PISO
		if(other.collider.gameObject.layer == 15 || other.collider.gameObject.layer == 23)
		{
			DesactivarDeslizar();
			so.Reproducir(1);
			efectPiso.transform.position=transform.position;
			efectPiso.active=true;
			// Example: landing at y=3 sets the fall threshold to 2.
			limiteMenor=transform.position.y-1;
			if(a.enabled )
			{
				
				if(a.esEstrellita)
				{
					animationCharacter.animation.Play("estrellita");
				}else
				{
					animationCharacter.animation.CrossFade("idle");
				}
			}else
			{
				animationCharacter.animation.CrossFade("idle");
			}
			cayendo=false;
			// Re-enables this component.
			enabled=true;
			EstabaCaminando();
			// After a wall slide with no walking in progress, the character is re-faced before the
			// wall flags are cleared.
			if(deslizandosePared && !c.enabled)
			{
				c.ubicarFrenteDePersonaje(true);
				ResetiarTreparseEnLaPared();
			}else{
				ResetiarTreparseEnLaPared();	
			}
		}
		//TREPARSE EN LAS PAREDES
		if(other.collider.gameObject.layer == 17)
		{
			DesactivarDeslizar ();
			tocandoLaPared=true;
			rigidbody.useGravity=false;
			// The x sign of the first contact normal picks the facing side and therefore which
			// walking direction stays allowed.
			Vector3 posicionDelColicionador = other.contacts[0].normal;
			if(posicionDelColicionador.x<0)
			{
				PonerAlPersonajeMirandoParaAdelante();
			}else
			{
				PonerAlPersonajeMirandoParaAtras();
			}
	
			enabled=true;
			deslizandosePared=true;
			// Clinging starts motionless with gravity off; OnCollisionExit restores gravity.
			rigidbody.velocity= new Vector3(0,0,0);
			if(c.enabled)
			{
				c.Finalizar();
			}
			if(c.enabled)
			{
				s.enabled=false;
			}
			limiteMenor=transform.position.y-1;
			animationCharacter.animation.Play("pared");			
		}
	}

	private void DesactivarDeslizar()
	{
		if(efectoDesilzarse.activeInHierarchy)
		{

			// The slide effect is handed to its DesactivarAlgoAlTiempo component to be switched
			// off.
			DesactivarAlgoAlTiempo desactivar= (DesactivarAlgoAlTiempo)efectoDesilzarse.GetComponent(typeof(DesactivarAlgoAlTiempo));
			desactivar.enabled=true;
		}
		onDesilzarse=false;
	}
	private void PonerAlPersonajeMirandoParaAdelante()
	{
		soloPuedeCaminarParaAtras=true;
		animationCharacter.transform.rotation=derecha.rotation;
		animationCharacter.transform.position=derecha.position;
	}
	private void PonerAlPersonajeMirandoParaAtras()
	{
		soloPuedeCaminarParaAdelante=true;
		animationCharacter.transform.rotation=izquierda.rotation;
		animationCharacter.transform.position=izquierda.position;
				
	}
	void OnCollisionExit(Collision other)
	{
		// Leaving the wall restores gravity, but deslizandosePared stays set until a floor
		// contact.
		if(other.collider.gameObject.layer == 17)
		{
			tocandoLaPared=false;
			rigidbody.useGravity=true;
		}
	}
	
	
	void OnTriggerEnter(Collider other)
	{
		//monedas
		if(other.collider.gameObject.layer ==10)
		{
			so.Reproducir(4);
			efectMoneda.transform.position=other.transform.position;
			efectMoneda.active=true;
			Debug.Log(this.tag);
			// The coin is removed from SistemaMoneda's list before it is destroyed, so the list
			// keeps no destroyed object.
			sm.monedas.Remove(other.gameObject);
			// Bronze adds 1, silver 10 and gold 100. Gold also plays an extra sound and
			// permanently enlarges the shared effect.
			if(other.CompareTag("bronce"))
			{
				SumarMonedas(1);			
			}else if(other.CompareTag("oro"))
			{
				SumarMonedas(100);
				so.Reproducir(5);
				efectMoneda.transform.localScale+=new Vector3(1,1,0)	;		
			}else if(other.CompareTag("plata"))
			{
				SumarMonedas(10);
			}
			Destroy(other.gameObject);
		}
		//estrellas
		if(other.collider.gameObject.layer ==19)
		{			
			Destroy(other.gameObject);
			poder+=3;
			// Example: poder 8 with a limit of 10 becomes 11, then is clamped to 10.
			if(poder>LIMITEESTRELLAS)
			{
				poder=LIMITEESTRELLAS;
			}
			sv.ActualizarGUIPoder(poder);
			so.Reproducir(8);
		}

	}




}
