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
		ComprarHabilidad h = Habilidad(1);
		Assert.Equal("nivel0", h.renderer.material.mainTexture.name);
		h.Comprarme();
		h.Comprarme();
		Assert.Equal(5, StaticClass.resureccion);
		Assert.Equal(150, h.precio);
		Assert.Equal("nivel2", h.renderer.material.mainTexture.name);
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
		ComprarHabilidad h = Habilidad(2);
		h.Comprarme();
		Assert.True(StaticClass.dobleSalto);
		Assert.True(h.tutoNivel2.active && h.tutoVolver.active);
		Assert.False(h.tutorialYes.active);
		Assert.Contains("ACHIEVEMENT_ID_DOBLE_SALTO", PlayGameServices.logros);
		Assert.Equal(0, h.gameObject.layer);
	}

	[Fact]
	public void PantallaDeCargaMuestraElLogoYCargaLaEscena()
	{
		TimerCargadorDeEscena t = Nivel.Objeto("Timer", 0, Vector3.zero).AddComponent<TimerCargadorDeEscena>();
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
		StaticClass.ZonaAIniciar = 2;
		GameObject o = Nivel.Objeto("Camara", 0, Vector3.zero);
		o.AddComponent<Camera>();
		CamaraManager c = o.AddComponent<CamaraManager>();
		c.Zona1Final = Nivel.Objeto("Zona1", 0, new Vector3(5, 0, 0)).transform;
		c.Zona2Final = Nivel.Objeto("Zona2", 0, new Vector3(20, 3, 0)).transform;
		Nivel.Correr(Nivel.FRAME);
		Assert.Equal(20, o.transform.position.x);
		Assert.False(c.enabled);
		c.seMueveAEstaPosicion = c.Zona1Final;
		c.moverCamara = c.enabled = true;
		Nivel.Correr(1.1f);
		Assert.Equal(5, o.transform.position.x);
		Assert.False(c.enabled);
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
		string[] paginas = { "EuNinjaDemo", "worldofboxes", "worldofboxes", "Avalancha" };
		for (int semilla = 0; semilla < 8; semilla++)
		{
			Escena.Limpiar();
			Random.seed = semilla;
			SistemaAP ap = Nivel.Objeto("Publicidad", 14, Vector3.zero).AddComponent<SistemaAP>();
			ap.publicidadEnPantalla = Nivel.Boton("Pantalla", 0, Vector3.zero);
			ap.publicidades = new Material[] { new Material(), new Material(), new Material(), new Material() };
			Nivel.Correr(Nivel.FRAME);
			int mostrada = System.Array.IndexOf(ap.publicidades, ap.publicidadEnPantalla.renderer.material);
			ap.EntrarALaPublicidad();
			Assert.True(Anotado("OpenURL market://details?id=com.VelleRex." + paginas[mostrada]));
			Assert.False(ap.gameObject);
		}
	}

	[Fact]
	public void InterstitialDeAdMobALosDosSegundos()
	{
		Nivel.Objeto("Admob", 0, Vector3.zero).AddComponent<admobMenu>();
		Nivel.Correr(1.9f);
		Assert.False(Anotado("displayInterstital ca-app-pub-0000000000000000/0000000000"));
		Nivel.Correr(2);
		Assert.Single(Escena.registro.FindAll(l => l.StartsWith("displayInterstital")));
	}

	[Fact]
	public void LogrosAlEmpezarSegunLosNiveles()
	{
		StaticClass.nivelHabilitado[2] = true;
		StaticClass.nivelGanado[12] = true;
		Nivel.Objeto("Logros", 0, Vector3.zero).AddComponent<ActiveScores>();
		Nivel.Correr(Nivel.FRAME);
		Assert.Equal(new HashSet<string> { "ACHIEVEMENT_ID_1", "ACHIEVEMENT_ID_6" }, PlayGameServices.logros);
	}
}
