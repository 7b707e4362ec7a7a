/*
 * Checks the title screen's buttons through ComandosIntro. Intro builds a MainCamera at z -10,
 * seven buttons on layer 21 spaced 4 apart along x so none overlap, and the transition, dialog,
 * button box and combo-mode message objects, three of them off. It then runs one frame, and the
 * constructor does this before every test. In the Application stub, loadedLevelName changes only
 * through LoadLevel, so the asserts on it show when a level load happened.
 */
using UnityEngine;
using Xunit;

public class IntroTests : Prueba
{
	ComandosIntro intro;

	public IntroTests()
	{
		intro = Intro();
	}

	public static ComandosIntro Intro()
	{
		GameObject camara = Nivel.Objeto("Camara", 0, new Vector3(0, 0, -10));
		camara.tag = "MainCamera";
		camara.AddComponent<Camera>();
		ComandosIntro intro = Nivel.Objeto("Intro", 0, Vector3.zero).AddComponent<ComandosIntro>();
		intro.transicion = Nivel.Objeto("Transicion", 0, Vector3.zero);
		intro.dialogo = Nivel.Objeto("Dialogo", 0, Vector3.zero);
		intro.contenedorDeBotones = Nivel.Objeto("Botones", 0, Vector3.zero);
		intro.comboModeMensaje = Nivel.Objeto("Mensaje", 0, Vector3.zero);
		intro.transicion.active = intro.dialogo.active = intro.comboModeMensaje.active = false;
		string[] etiquetas = { "Play", "Continue", "Salir", "facebook", "yes", "no", "comboMode" };
		for (int i = 0; i < etiquetas.Length; i++)
			Nivel.Boton(etiquetas[i], 21, new Vector3(4 * i, 0, 0));
		Nivel.Correr(Nivel.FRAME);
		return intro;
	}

	[Fact]
	public void PlaySinPartidaCargaElMapaYConPartidaPregunta()
	{
		// With no saved game, Play turns on the transition and loads MenuMap between 1.4 s and 1.6
		// s; at 1.4 s no level has been loaded yet.
		Nivel.Tocar(GameObject.Find("Play"));
		Assert.True(intro.transicion.active);
		Nivel.Correr(1.4f);
		Assert.Equal("", Application.loadedLevelName);
		Nivel.Correr(0.2f);
		Assert.Equal("MenuMap", Application.loadedLevelName);
	}

	[Fact]
	public void PlayConPartidaAbreElDialogoYNoLoCierra()
	{
		// A saved coin count of 10 makes Play open the dialog, hide the buttons and start no
		// transition. Tapping no closes the dialog and brings the buttons back.
		PlayerPrefs.SetInt("monedas", 10);
		Nivel.Tocar(GameObject.Find("Play"));
		Assert.True(intro.dialogo.active);
		Assert.False(intro.contenedorDeBotones.active);
		Assert.False(intro.transicion.active);
		Nivel.Tocar(GameObject.Find("no"));
		Assert.False(intro.dialogo.active);
		Assert.True(intro.contenedorDeBotones.active);
	}

	[Fact]
	public void ContinueCargaLaPartidaGuardada()
	{
		// Continue copies the saved keys into StaticClass: monedas 700, ActualizacionGolpe 2,
		// dobleSalto 1 as true, and nivelGanado3 as nivelGanado[3]. By 1.5 s MenuMap is loaded.
		PlayerPrefs.SetInt("monedas", 700);
		PlayerPrefs.SetInt("ActualizacionGolpe", 2);
		PlayerPrefs.SetInt("dobleSalto", 1);
		PlayerPrefs.SetInt("nivelGanado3", 1);
		Nivel.Tocar(GameObject.Find("Continue"));
		Nivel.Correr(1.5f);
		Assert.Equal(700, StaticClass.monedas);
		Assert.Equal(2, StaticClass.ActualizacionGolpe);
		Assert.True(StaticClass.dobleSalto);
		Assert.True(StaticClass.nivelGanado[3]);
		Assert.Equal("MenuMap", Application.loadedLevelName);
	}

	[Fact]
	public void ModoComboSoloConElJuegoPasado()
	{
		// While pasoElJuego is 0, the button only shows the message. Once it is 1, the button
		// starts combo mode and loads the level named MenuMap 1MC.
		Nivel.Tocar(GameObject.Find("comboMode"));
		Assert.True(intro.comboModeMensaje.active);
		Assert.False(intro.transicion.active);
		StaticClass.pasoElJuego = 1;
		Nivel.Tocar(GameObject.Find("comboMode"));
		Nivel.Correr(1.5f);
		Assert.True(StaticClass.jugandoComboMode);
		Assert.Equal("MenuMap 1MC", Application.loadedLevelName);
	}

	[Fact]
	public void EnlaceYSalir()
	{
		// The link goes through Application.OpenURL, which the stub records. Salir waits like
		// Play: Quit is recorded between 1.4 s and 1.6 s.
		Nivel.Tocar(GameObject.Find("facebook"));
		Assert.True(Anotado("OpenURL https://www.facebook.com/ExampleStudio"));
		Nivel.Tocar(GameObject.Find("Salir"));
		Nivel.Correr(1.4f);
		Assert.False(Anotado("Quit"));
		Nivel.Correr(0.2f);
		Assert.True(Anotado("Quit"));
	}
}
