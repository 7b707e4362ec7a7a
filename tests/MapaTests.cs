/*
 * Checks the map scene's scripts: buying abilities, the loading and transition screens, the skills
 * panel, the map camera, ads, achievements and the coin shop. Habilidad makes one ability button
 * with ten named textures and three tutorial objects, then runs a frame. Mapa builds the camera
 * with CamaraManager and ComandosMenu, its texts, sound, skills panel, six buttons on layer 14
 * spaced 4 apart, and an ad, but runs no frame, so each test runs one itself or through Habilidad.
 * In the billing stubs every purchase is answered as unpaid until the test calls
 * GoogleIABManager.CompraPagada.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MapaTests : Prueba
{
	static ComprarHabilidad Habilidad(int habilidad)
	{
		GameObject o = Nivel.Boton("Habilidad" + habilidad, 20, Vector3.zero);
		ComprarHabilidad h = o.AddComponent<ComprarHabilidad>();
		h.habilidad = habilidad;
		h.actualizaciones = new Texture[10];
		for (int i = 0; i < 10; i++)
			h.actualizaciones[i] = new Texture { name = "nivel" + i };
		h.tutorialYes = Nivel.Objeto("TutorialYes", 0, Vector3.zero);
		h.tutoVolver = Nivel.Objeto("TutoVolver", 0, Vector3.zero);
		h.tutoNivel2 = Nivel.Objeto("TutoNivel2", 0, Vector3.zero);
		h.tutoVolver.active = h.tutoNivel2.active = false;
		Nivel.Correr(Nivel.FRAME);
		return h;
	}

	[Fact]
	public void ComprarSubeElNivelElPrecioYLaTextura()
	{
		// Ability 1 starts on nivel0. Two purchases raise resureccion to 5, the price to 150 and
		// the texture to nivel2.
		ComprarHabilidad h = Habilidad(1);
		Assert.Equal("nivel0", h.renderer.material.mainTexture.name);
		h.Comprarme();
		h.Comprarme();
		Assert.Equal(5, StaticClass.resureccion);
		Assert.Equal(150, h.precio);
		Assert.Equal("nivel2", h.renderer.material.mainTexture.name);
		// With ActualizacionVida already at 3, the life ability starts on layer 20. One purchase
		// makes vida 4 and moves it to layer 0, the layer that maxed abilities end on here.
		StaticClass.ActualizacionVida = 3;
		ComprarHabilidad vida = Habilidad(5);
		Assert.Equal(20, vida.gameObject.layer);
		vida.Comprarme();
		Assert.Equal(4, StaticClass.vida);
		Assert.Equal(0, vida.gameObject.layer);
	}

	[Fact]
	public void DobleSaltoMuestraElTutorialYDaElLogro()
	{
		// One purchase sets dobleSalto, swaps the tutorial objects, records
		// ACHIEVEMENT_ID_DOBLE_SALTO in PlayGameServices.logros and moves the button to layer 0.
		ComprarHabilidad h = Habilidad(2);
		h.Comprarme();
		Assert.True(StaticClass.dobleSalto);
		Assert.True(h.tutoNivel2.active && h.tutoVolver.active);
		Assert.False(h.tutorialYes.active);
		Assert.Contains("ACHIEVEMENT_ID_DOBLE_SALTO", PlayGameServices.logros);
		Assert.Equal(0, h.gameObject.layer);
	}

	[Fact]
	public void HabilidadesAlMaximoSeApagan()
	{
		// Ability 12 goes to layer 0 on its first purchase and keeps nivel0. Ability 11, with
		// ActualizacionEstrellaPerforante at 3, is on layer 0 from the start.
		ComprarHabilidad h = Habilidad(12);
		h.Comprarme();
		Assert.Equal(0, h.gameObject.layer);
		Assert.Equal("nivel0", h.renderer.material.mainTexture.name);
		StaticClass.ActualizacionEstrellaPerforante = 3;
		Assert.Equal(0, Habilidad(11).gameObject.layer);
	}

	[Fact]
	public void PantallaDeCargaMuestraElLogoYCargaLaEscena()
	{
		TimerCargadorDeEscena t = Nivel.Objeto("Timer", 0, Vector3.zero).AddComponent<TimerCargadorDeEscena>();
		// With limit 3, the logo and thanks are on by 0.6 s, the transition by 1.6 s, and Intro is
		// loaded by 3.1 s.
		t.limit = 3;
		t.escena = "Intro";
		t.transicion = Nivel.Objeto("Transicion", 0, Vector3.zero);
		t.activarLogo = Nivel.Objeto("Logo", 0, Vector3.zero);
		t.gracias = Nivel.Objeto("Gracias", 0, Vector3.zero);
		t.transicion.active = t.activarLogo.active = t.gracias.active = false;
		Nivel.Correr(0.6f);
		Assert.True(t.activarLogo.active && t.gracias.active);
		Assert.False(t.transicion.active);
		Nivel.Correr(1);
		Assert.True(t.transicion.active);
		Nivel.Correr(1.5f);
		Assert.Equal("Intro", Application.loadedLevelName);
	}

	[Fact]
	public void TransicionPasaSusCuadrosYSeApaga()
	{
		GameObject o = Nivel.Objeto("Transicion", 0, Vector3.zero);
		o.AddComponent<Renderer>();
		Transicion t = o.AddComponent<Transicion>();
		// With five frames and desactivar set, the first frame shows cuadro0, 0.24 s later cuadro2
		// is up, and 0.26 s after that the object is off.
		t.desactivar = true;
		t.textArray = new Texture2D[5];
		for (int i = 0; i < 5; i++)
			t.textArray[i] = new Texture2D { name = "cuadro" + i };
		Nivel.Correr(Nivel.FRAME);
		Assert.Equal("cuadro0", o.renderer.material.mainTexture.name);
		Nivel.Correr(0.24f);
		Assert.Equal("cuadro2", o.renderer.material.mainTexture.name);
		Nivel.Correr(0.26f);
		Assert.False(o.active);
	}

	[Fact]
	public void PanelDeHabilidadesBajaYSube()
	{
		GameObject panel = Nivel.Objeto("Panel", 0, new Vector3(0, 10, 0));
		BajarSubirHabilidades b = panel.AddComponent<BajarSubirHabilidades>();
		b.timeLimite = 1;
		b.posInicial = Nivel.Objeto("Inicial", 0, new Vector3(0, 10, 0)).transform;
		b.posFinal = Nivel.Objeto("Final", 0, new Vector3(0, 0, 0)).transform;
		b.flechaBajar = Nivel.Objeto("FlechaBajar", 0, Vector3.zero);
		b.flechaBajar2 = Nivel.Objeto("FlechaBajar2", 0, Vector3.zero);
		b.flechaSubir = Nivel.Objeto("FlechaSubir", 0, Vector3.zero);
		b.flechaBajar.active = b.flechaBajar2.active = b.flechaSubir.active = false;
		b.enabled = false;
		// The panel runs from y 10 to y 0 in timeLimite 1. At 0.5 s it is near y 5. At 1.1 s it
		// sits at 0, the script is off, and the up arrow and second down arrow show. Going up
		// returns it to 10 and swaps the arrows back.
		b.bajar = b.enabled = true;
		Nivel.Correr(0.5f);
		Assert.Equal(5, panel.transform.position.y, 0);
		Nivel.Correr(0.6f);
		Assert.False(b.enabled);
		Assert.Equal(0, panel.transform.position.y);
		Assert.True(b.flechaSubir.active && b.flechaBajar2.active);
		b.bajar = false;
		b.subir = b.enabled = true;
		Nivel.Correr(1.1f);
		Assert.Equal(10, panel.transform.position.y);
		Assert.True(b.flechaBajar.active);
		Assert.False(b.flechaBajar2.active);
	}

	[Fact]
	public void CamaraDelMapaEmpiezaEnSuZonaSeMueveYHaceZoom()
	{
		// ZonaAIniciar 2 puts the camera at Zona2Final's x of 20 on the first frame, after which
		// the script stops itself.
		StaticClass.ZonaAIniciar = 2;
		GameObject o = Nivel.Objeto("Camara", 0, Vector3.zero);
		o.AddComponent<Camera>();
		CamaraManager c = o.AddComponent<CamaraManager>();
		c.Zona1Final = Nivel.Objeto("Zona1", 0, new Vector3(5, 0, 0)).transform;
		c.Zona2Final = Nivel.Objeto("Zona2", 0, new Vector3(20, 3, 0)).transform;
		Nivel.Correr(Nivel.FRAME);
		Assert.Equal(20, o.transform.position.x);
		Assert.False(c.enabled);
		// Moving to Zona1Final brings it to x 5 within 1.1 s and stops the script again.
		c.seMueveAEstaPosicion = c.Zona1Final;
		c.moverCamara = c.enabled = true;
		Nivel.Correr(1.1f);
		Assert.Equal(5, o.transform.position.x);
		Assert.False(c.enabled);
		// Zoom(true) brings fieldOfView from 60 to between 29 and 30 within 6 s; Zoom(false) takes
		// it back to between 60 and 61.
		c.Zoom(true);
		c.enabled = true;
		Nivel.Correr(6);
		Assert.InRange(o.camera.fieldOfView, 29, 30);
		Assert.False(c.enabled);
		c.Zoom(false);
		c.enabled = true;
		Nivel.Correr(6);
		Assert.InRange(o.camera.fieldOfView, 60, 61);
	}

	[Fact]
	public void PublicidadPropiaMuestraUnaYAbreSuPagina()
	{
		// Each index of this array is the page expected for the Material at that index, and the
		// middle two are the same. Eight seeds are tried, with Escena.Limpiar before each so every
		// round builds its own SistemaAP.
		string[] paginas = { "EuNinjaDemo", "worldofboxes", "worldofboxes", "Avalancha" };
		for (int semilla = 0; semilla < 8; semilla++)
		{
			Escena.Limpiar();
			Random.seed = semilla;
			SistemaAP ap = Nivel.Objeto("Publicidad", 14, Vector3.zero).AddComponent<SistemaAP>();
			ap.publicidadEnPantalla = Nivel.Boton("Pantalla", 0, Vector3.zero);
			ap.publicidades = new Material[] { new Material(), new Material(), new Material(), new Material() };
			Nivel.Correr(Nivel.FRAME);
			// IndexOf compares references, so it finds which of the four Materials the script put
			// on the screen.
			int mostrada = System.Array.IndexOf(ap.publicidades, ap.publicidadEnPantalla.renderer.material);
			ap.EntrarALaPublicidad();
			// Opening the ad opens its page and destroys the ad object.
			Assert.True(Anotado("OpenURL market://details?id=com.VelleRex." + paginas[mostrada]));
			Assert.False(ap.gameObject);
		}
	}

	[Fact]
	public void InterstitialDeAdMobALosDosSegundos()
	{
		// The interstitial is not shown at 1.9 s, and by 3.9 s it has been displayed exactly once.
		Nivel.Objeto("Admob", 0, Vector3.zero).AddComponent<admobMenu>();
		Nivel.Correr(1.9f);
		Assert.False(Anotado("displayInterstital ca-app-pub-0000000000000000/0000000000"));
		Nivel.Correr(2);
		Assert.Single(Escena.registro.FindAll(l => l.StartsWith("displayInterstital")));
	}

	[Fact]
	public void LogrosAlEmpezarSegunLosNiveles()
	{
		// These two flags unlock exactly ACHIEVEMENT_ID_1 and ACHIEVEMENT_ID_6 on the first frame.
		StaticClass.nivelHabilitado[2] = true;
		StaticClass.nivelGanado[12] = true;
		Nivel.Objeto("Logros", 0, Vector3.zero).AddComponent<ActiveScores>();
		Nivel.Correr(Nivel.FRAME);
		Assert.Equal(new HashSet<string> { "ACHIEVEMENT_ID_1", "ACHIEVEMENT_ID_6" }, PlayGameServices.logros);
	}

	ComandosMenu Mapa()
	{
		new GameObject("ManagerDeVentas").AddComponent<ManagerDeVentas>();
		GameObject camara = Nivel.Objeto("Main Camera", 0, new Vector3(0, 0, -10));
		camara.tag = "MainCamera";
		camara.AddComponent<Camera>();
		CamaraManager c = camara.AddComponent<CamaraManager>();
		c.Zona2Final = Nivel.Objeto("Zona2", 0, new Vector3(50, 0, -10)).transform;
		ComandosMenu m = camara.AddComponent<ComandosMenu>();
		m.MenuComprarMonedas = Nivel.Objeto("MenuMonedas", 0, Vector3.zero);
		m.MenuComprarMonedas.active = false;
		m.registro = Nivel.Texto("Registro");
		m.monedasGui = Nivel.Texto("Monedas");
		GameObject sonido = Nivel.Objeto("Sonido", 0, Vector3.zero);
		sonido.AddComponent<AudioSource>();
		m.sonido = sonido.AddComponent<Sonido>();
		// Only the fourth clip is named compra, which is the sound TiendaDelMapa expects on a
		// purchase.
		m.sonido.sonidos = new[] { new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip { name = "compra" } };
		m.habilidades = Nivel.Objeto("Panel", 0, Vector3.zero).AddComponent<BajarSubirHabilidades>();
		m.habilidades.enabled = false;
		string[] etiquetas = { "menuMonedas", "pack2", "pack4", "flechaBajar", "flechaSubir", "zona2" };
		for (int i = 0; i < etiquetas.Length; i++)
			Nivel.Boton(etiquetas[i], 14, new Vector3(4 * i, 10, 0));
		BajarSubirHabilidades b = m.habilidades;
		b.timeLimite = 1;
		b.posInicial = Nivel.Objeto("Inicial", 0, Vector3.zero).transform;
		b.posFinal = Nivel.Objeto("Final", 0, new Vector3(0, -10, 0)).transform;
		// The panel's arrows are the tapped flechaBajar and flechaSubir buttons themselves, and
		// flechaSubir starts off.
		b.flechaBajar = GameObject.Find("flechaBajar");
		b.flechaBajar2 = Nivel.Objeto("FlechaBajar2", 0, Vector3.zero);
		b.flechaSubir = GameObject.Find("flechaSubir");
		b.flechaSubir.active = false;
		SistemaAP ap = Nivel.Boton("Publicidad", 0, new Vector3(0, 20, 0)).AddComponent<SistemaAP>();
		// The ad shows on its own button at y 20, clear of the other buttons.
		ap.publicidadEnPantalla = ap.gameObject;
		ap.publicidades = new Material[] { new Material(), new Material(), new Material(), new Material() };
		return m;
	}

	[Fact]
	public void TiendaDelMapaCompraConMonedasSuficientes()
	{
		// 120 coins buy resurrection at a price of 100, leaving 20 in StaticClass.monedas and in
		// the coins text and playing compra. A second tap with 20 left shows not enough coins and
		// the level stays 1.
		StaticClass.monedas = 120;
		ComandosMenu m = Mapa();
		ComprarHabilidad resurreccion = Habilidad(1);
		resurreccion.precio = 100;
		ComprarHabilidad dobleSalto = Habilidad(2);
		// Both ability buttons are made at x 0, so this one is moved to x -4. Its two taps leave
		// it at level 1.
		dobleSalto.transform.position = new Vector3(-4, 0, 0);
		Nivel.Tocar(resurreccion.gameObject);
		Assert.Equal(20, StaticClass.monedas);
		Assert.Equal(1, StaticClass.ActualizacionResurreccion);
		Assert.Equal("20", m.monedasGui.text);
		Assert.True(Anotado("PlayOneShot compra"));
		Nivel.Tocar(resurreccion.gameObject);
		Assert.Equal("not enough coins", m.registro.text);
		Assert.Equal(1, StaticClass.ActualizacionResurreccion);
		Nivel.Tocar(dobleSalto.gameObject);
		Nivel.Tocar(dobleSalto.gameObject);
		Assert.Equal(1, StaticClass.ActualizacionDobleSalto);
	}

	[Fact]
	public void PaquetesDeMonedas()
	{
		// Starting from no coins, pack2 goes to the store, which the GoogleIAB stub answers as
		// unpaid, so the failure text shows and monedas stays 0.
		ComandosMenu m = Mapa();
		Nivel.Correr(Nivel.FRAME);
		Nivel.Tocar(GameObject.Find("menuMonedas"));
		Assert.True(m.MenuComprarMonedas.active);
		Nivel.Tocar(GameObject.Find("pack2"));
		Assert.Equal(2, m.currentPack);
		Assert.True(Anotado("purchaseProduct pack2monedas"));
		Assert.Equal("purchase not paid: pack2monedas", m.registro.text);
		Assert.Equal(0, StaticClass.monedas);
		// The paid answer for pack2monedas adds 14000 coins, closes the coin menu and shows the
		// thanks. pack4monedas then adds 2000 more, for 16000, leaves resureccion at 13 and sets
		// empezarConLaEspecial.
		GoogleIABManager.CompraPagada("pack2monedas");
		Assert.Equal(14000, StaticClass.monedas);
		Assert.Equal("14000", m.monedasGui.text);
		Assert.False(m.MenuComprarMonedas.active);
		Assert.Equal("thanks for buying", m.registro.text);
		Nivel.Tocar(GameObject.Find("pack4"));
		GoogleIABManager.CompraPagada("pack4monedas");
		Assert.Equal(16000, StaticClass.monedas);
		Assert.Equal(13, StaticClass.resureccion);
		Assert.True(StaticClass.empezarConLaEspecial);
	}

	[Fact]
	public void FlechasZonasYPublicidadDelMapa()
	{
		ComandosMenu m = Mapa();
		Nivel.Correr(Nivel.FRAME);
		// After its tap flechaBajar can no longer be found and the panel is moving down; 1.1 s
		// later the up arrow sends it back up.
		Nivel.Tocar(GameObject.Find("flechaBajar"));
		Assert.False(GameObject.Find("flechaBajar"));
		Assert.True(m.habilidades.bajar && m.habilidades.enabled);
		Nivel.Correr(1.1f);
		Nivel.Tocar(GameObject.Find("flechaSubir"));
		Assert.True(m.habilidades.subir && !m.habilidades.bajar && m.habilidades.enabled);
		// zona2 sets ZonaAIniciar to 2, and the camera reaches Zona2's x of 50 within 1.1 s.
		Nivel.Tocar(GameObject.Find("zona2"));
		Assert.Equal(2, StaticClass.ZonaAIniciar);
		Nivel.Correr(1.1f);
		Assert.Equal(50, m.transform.position.x);
		// Tapping the ad at y 20 opens a store page.
		Nivel.Tocar(GameObject.Find("Publicidad"));
		Assert.Contains(Escena.registro, l => l.StartsWith("OpenURL market://details?id=com.VelleRex."));
	}
}
