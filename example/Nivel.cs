// Unity's part for one level: builds its objects as the scene would, steps frames and feeds touches
// and contacts. The buttons and the lever stand below the world (y -50), nearer the camera.
using UnityEngine;

/// <summary>
/// Builds one level's objects as Unity would load them, wires the game's components to one another,
/// and offers helpers that step frames and inject touches, collisions and triggers. Each object
/// joins Escena's list as it is created, so the order here is the order in which behaviours wake,
/// start and update.
/// </summary>
public class Nivel
{
	/// <summary>
	/// Length of every simulated frame in seconds; Correr(1) runs 50 of them.
	/// </summary>
	public const float FRAME = 0.02f;
	public GameObject camara, jugador, personaje, palanca, menu, pausa, perdiste, muerte, salir, volver, reanudar;
	public GameObject botonSaltar, botonEspada, botonEstrellita, botonEspecial, botonDeslizar;
	public GameObject suelo, pared, checkPoint, zonaDeGolpe, efectoEspadazo, estrellita, especial, efectoDeslizarse;
	public GameObject efectoPiso, efectoMoneda, efectoGolpe, efectoCheckPoint, sonido, sistemaDeMoneda, fin, transicion;
	public Actor actor;
	public Menus menus;

	public Nivel(string nombre)
	{
		// Set before any component wakes, so Menus.Continue reloads this name;
		// Application.LoadLevel overwrites it.
		Application.loadedLevelName = nombre;
		// Menus.Start finds ManagerDeVentas by this name, so one is created only when no active
		// one exists yet.
		if (!GameObject.Find("ManagerDeVentas"))
			new GameObject("ManagerDeVentas").AddComponent<ManagerDeVentas>();
		// Created ahead of the player so that it wakes before the player; its references are
		// filled in near the end of the constructor.
		Cargar cargar = new GameObject("Cargar").AddComponent<Cargar>();
		camara = Objeto("Main Camera", 0, new Vector3(0, 0, -10));
		camara.tag = "MainCamera";
		camara.AddComponent<Camera>();

		sonido = Objeto("Sonido", 0, Vector3.zero);
		sonido.AddComponent<AudioSource>();
		Sonido s = sonido.AddComponent<Sonido>();
		// Seventeen named clips, so Sonido accepts indexes 0 to 16.
		s.sonidos = new AudioClip[17];
		for (int i = 0; i < 17; i++)
			s.sonidos[i] = new AudioClip { name = "sonido" + i };
		sistemaDeMoneda = Objeto("SistemaDeMoneda", 0, Vector3.zero);
		sistemaDeMoneda.AddComponent<SistemaMoneda>();
		GameObject comandos = Objeto("Comandos", 0, Vector3.zero);
		comandos.AddComponent<Comandos>();

		menu = Objeto("Menu Pausa", 0, Vector3.zero);
		menus = menu.AddComponent<Menus>();
		// Menu buttons share layer 14 and are told apart by tag. They sit 4 units apart in x and
		// are 3 wide, so their ray boxes never overlap.
		salir = Boton("exitEsc", 14, new Vector3(-20, -50, -5));
		volver = Boton("backToMenu", 14, new Vector3(-16, -50, -5));
		// The resume button object also serves as the pause menu, so hiding pausa hides that
		// button.
		reanudar = menus.menuPausa = pausa = Boton("resumeGame", 14, new Vector3(-12, -50, -5));
		menus.menuPerdiste = menus.botonContinuar = perdiste = Boton("continue", 14, new Vector3(-8, -50, -5));
		menus.menuMuerte = muerte = Boton("comprarHabilidadNinjaCoins", 14, new Vector3(-4, -50, -5));
		// These start hidden; Menus shows them when the game is paused or lost.
		pausa.active = perdiste.active = muerte.active = false;

		jugador = Objeto("Jugador", 12, Vector3.zero);
		jugador.tag = "Player";
		jugador.transform.rotation = Quaternion.Euler(0, 90, 0);
		jugador.AddComponent<Rigidbody>();
		jugador.AddComponent<Collider>();
		actor = jugador.AddComponent<Actor>();
		// These components start disabled and each enables itself while its action runs, so none
		// of them updates until it is used.
		jugador.AddComponent<Caminar>().enabled = false;
		jugador.AddComponent<Saltar>().enabled = false;
		jugador.AddComponent<TiempoDeCombo>().enabled = false;
		Atacar atacar = jugador.AddComponent<Atacar>();
		atacar.enabled = false;
		jugador.AddComponent<RecibirGolpe>().enabled = false;
		SistemVida vida = jugador.AddComponent<SistemVida>();
		personaje = Objeto("Personaje", 0, Vector3.zero);
		personaje.AddComponent<Animation>();
		actor.animationCharacter = personaje;
		actor.derecha = Objeto("Derecha", 0, Vector3.zero).transform;
		actor.derecha.rotation = Quaternion.Euler(0, 90, 0);
		actor.izquierda = Objeto("Izquierda", 0, Vector3.zero).transform;
		actor.izquierda.rotation = Quaternion.Euler(0, 270, 0);
		actor.velocidad = 11;
		actor.comandos = comandos;
		actor.sonido = sonido;
		actor.sistemaDeMoneda = sistemaDeMoneda;
		actor.monedasGui = Texto("Monedas");
		actor.MaxCombo = Texto("MaxCombo");
		vida.vidaGui = Texto("Vida");
		vida.poderGui = Texto("Poder");
		// Indexed by actor.especial, which SistemAtack raises only as far as 14.
		vida.especialList = new Texture[17];
		for (int i = 0; i < 17; i++)
			vida.especialList[i] = new Texture { name = "especial" + i };

		// Action buttons 0 to 4 sit at x 10, 14, 18, 22 and 26 (10 + 4 × accion).
		botonSaltar = BotonDeAccion(0);
		botonEspada = BotonDeAccion(1);
		botonEstrellita = BotonDeAccion(2);
		vida.botonEspecial = botonEspecial = BotonDeAccion(3);
		botonDeslizar = BotonDeAccion(4);
		// Palanca stays disabled until a touch on the lever calls InicarPalanca.
		palanca = Objeto("Palanca", 9, new Vector3(-30, -50, -5));
		palanca.transform.localScale = new Vector3(6, 6, 1);
		palanca.AddComponent<Collider>();
		Palanca p = palanca.AddComponent<Palanca>();
		p.actor = actor;
		p.enabled = false;

		actor.checkPoint = checkPoint = Objeto("CheckPoint", 24, new Vector3(20, 0, 0));
		checkPoint.AddComponent<Collider>();
		actor.checkPointEfect = efectoCheckPoint = Efecto("EfectoCheckPoint");
		actor.efectRecibirGolpe = efectoGolpe = Efecto("EfectoGolpe");
		actor.efectMoneda = efectoMoneda = Efecto("EfectoMoneda");
		actor.efectPiso = efectoPiso = Efecto("EfectoPiso");
		// Both the component and its object start off; the component's duration is 0.5 s.
		actor.efectoDesilzarse = efectoDeslizarse = Objeto("EfectoDeslizarse", 0, Vector3.zero);
		DesactivarAlgoAlTiempo desactivar = efectoDeslizarse.AddComponent<DesactivarAlgoAlTiempo>();
		desactivar.duracion = 0.5f;
		desactivar.noDestruir = true;
		desactivar.enabled = false;
		efectoDeslizarse.active = false;
		actor.especialGOEfect = especial = Objeto("EfectoEspecial", 0, Vector3.zero);
		especial.AddComponent<Renderer>();
		EfectosSencillos1 efecto = especial.AddComponent<EfectosSencillos1>();
		efecto.actor = actor;
		efecto.texturas = new Texture[] { new Texture { name = "especialA" }, new Texture { name = "especialB" } };
		especial.active = false;

		// The sword's hit zone sits one unit ahead of the origin and stays inactive until
		// Atacar.Espada turns it on.
		atacar.sistemAtack = zonaDeGolpe = Objeto("SistemAtack", 0, new Vector3(1, 0, 0));
		zonaDeGolpe.AddComponent<Collider>();
		zonaDeGolpe.AddComponent<SistemAtack>().actor = actor;
		zonaDeGolpe.active = false;
		efectoEspadazo = Objeto("EfectoEspadazo", 0, Vector3.zero);
		atacar.estrellita = estrellita = Objeto("Estrellita", 0, Vector3.zero);
		estrellita.AddComponent<Collider>();
		estrellita.AddComponent<Estrellita>();
		// The star only serves as a template for Instantiate. Taking it out of the scene keeps its
		// own Update from moving it or destroying it after 3 s, while each copy joins the scene
		// when it is created.
		Escena.objetos.Remove(estrellita);

		cargar.personaje = jugador;
		cargar.efectoEspadazo = efectoEspadazo;
		cargar.estrellita = estrellita;
		cargar.efectoSencillos1Especial = especial;
		cargar.sistemAtack = zonaDeGolpe;

		// The ground is on layer 15, which Saltar treats as landing.
		suelo = Objeto("Suelo", 15, new Vector3(0, -1, 0));
		suelo.AddComponent<Collider>();
		pared = Objeto("Pared", 17, new Vector3(40, 0, 0));
		pared.AddComponent<Collider>();
		// The transition starts hidden; the mission numbers go to ColliderPasarDeNivel.
		fin = Objeto("PasarDeNivel", 0, new Vector3(60, 0, 0));
		fin.AddComponent<Collider>();
		ColliderPasarDeNivel pasar = fin.AddComponent<ColliderPasarDeNivel>();
		pasar.camara = camara;
		pasar.transicion = transicion = Objeto("Transicion", 0, Vector3.zero);
		transicion.active = false;
		pasar.GanarEstaMision = 1;
		pasar.HabilitarEstaMision = 2;
		pasar.zonaAIniciarEnelMapa = 1;
	}

	public static GameObject Objeto(string nombre, int capa, Vector3 posicion)
	{
		GameObject o = new GameObject(nombre);
		o.layer = capa;
		o.transform.position = posicion;
		return o;
	}

	/// <summary>
	/// The tag equals the name so that CompareTag can tell buttons apart. With a scale of 3×3 the
	/// ray box spans position ± 1.5 in x and y, and the collider is needed for the ray to count it
	/// at all.
	/// </summary>
	public static GameObject Boton(string etiqueta, int capa, Vector3 posicion)
	{
		GameObject o = Objeto(etiqueta, capa, posicion);
		o.tag = etiqueta;
		o.transform.localScale = new Vector3(3, 3, 1);
		o.AddComponent<Collider>();
		o.AddComponent<Renderer>();
		return o;
	}

	public static TextMesh Texto(string nombre)
	{
		return Objeto(nombre, 0, Vector3.zero).AddComponent<TextMesh>();
	}

	GameObject BotonDeAccion(int accion)
	{
		// For example, accion 2 gives "Boton2" at (18, -50, -5).
		GameObject o = Boton("Boton" + accion, 8, new Vector3(10 + 4 * accion, -50, -5));
		Boton b = o.AddComponent<Boton>();
		b.accion = accion;
		b.actor = actor;
		return o;
	}

	GameObject Efecto(string nombre)
	{
		GameObject o = Objeto(nombre, 0, Vector3.zero);
		o.AddComponent<DesactivarAlMinuto>();
		o.active = false;
		return o;
	}

	/// <summary>
	/// The 0.001 margin absorbs float drift in t. Without it, 0.1 s could run a sixth frame once t
	/// reached 0.0999…; with it, Correr(0.1f) runs five frames.
	/// </summary>
	public static void Correr(float segundos)
	{
		for (float t = 0; t < segundos - 0.001f; t += FRAME)
			Escena.Avanzar(FRAME);
	}

	/// <summary>
	/// Uses finger 5 to stay apart from the lever's finger 1. Only the last touch is removed, so a
	/// held lever touch survives.
	/// </summary>
	public static void Tocar(GameObject boton)
	{
		Vector3 p = boton.transform.position;
		Input.toques.Add(new Touch { fingerId = 5, position = new Vector2(p.x, p.y), phase = TouchPhase.Began });
		Escena.Avanzar(FRAME);
		Input.toques.RemoveAt(Input.toques.Count - 1);
	}

	/// <summary>
	/// Clears all touches, then holds finger 1 at the lever's x plus the offset: one frame Began,
	/// then one frame Stationary, left in place afterwards.
	/// </summary>
	public void SostenerPalanca(float haciaLaDerecha)
	{
		Vector3 p = palanca.transform.position;
		Input.toques.Clear();
		Input.toques.Add(new Touch { fingerId = 1, position = new Vector2(p.x + haciaLaDerecha, p.y), phase = TouchPhase.Began });
		Escena.Avanzar(FRAME);
		Input.toques[0] = new Touch { fingerId = 1, position = new Vector2(p.x + haciaLaDerecha, p.y), phase = TouchPhase.Stationary };
		Escena.Avanzar(FRAME);
	}

	/// <summary>
	/// Removes every touch, including the lever's, and steps one frame so that Palanca finds its
	/// finger gone and stops walking.
	/// </summary>
	public void SoltarPalanca()
	{
		Input.toques.Clear();
		Escena.Avanzar(FRAME);
	}

	/// <summary>
	/// Saltar reads the other collider's layer from this collision to decide whether the player has
	/// landed.
	/// </summary>
	public void Chocar(GameObject otro, Vector3 normal)
	{
		jugador.SendMessage("OnCollisionEnter", new Collision(otro.collider, normal));
	}

	/// <summary>
	/// Sends the trigger both ways, each side receiving the other's collider.
	/// </summary>
	public static void Entrar(GameObject uno, GameObject otro)
	{
		uno.SendMessage("OnTriggerEnter", otro.collider);
		otro.SendMessage("OnTriggerEnter", uno.collider);
	}

	/// <summary>
	/// The pickup is placed on the player, ready for Entrar.
	/// </summary>
	public GameObject Recogible(string nombre, int capa, string etiqueta)
	{
		GameObject o = Objeto(nombre, capa, jugador.transform.position);
		o.tag = etiqueta;
		o.AddComponent<Collider>();
		return o;
	}
}
