/*
 * Checks what reaching the end of the level does in normal and combo mode, and that Continue on
 * the intro brings back what was saved then. JugarYPasar builds Nivel1, picks up a silver coin,
 * hits an enemy with the hit zone and touches fin; the tests then read StaticClass and step the
 * clock through the ending.
 */
using UnityEngine;
using Xunit;

public class NivelPasadoTests : Prueba
{
	Nivel n;

	void JugarYPasar(bool comboMode)
	{
		n = new Nivel("Nivel1");
		n.actor.comboMode = comboMode;
		Nivel.Correr(Nivel.FRAME);
		Nivel.Entrar(n.jugador, n.Recogible("Moneda", 10, "plata"));
		GameObject enemigo = Nivel.Objeto("Enemigo", 25, Vector3.zero);
		enemigo.AddComponent<Collider>();
		Nivel.Entrar(n.zonaDeGolpe, enemigo);
		Nivel.Entrar(n.jugador, n.fin);
	}

	[Theory]
	[InlineData(false, "MenuMap")]
	[InlineData(true, "MenuMap 1MC")]
	public void FinDelNivelGuardaElProgresoYVuelveAlMapa(bool comboMode, string mapa)
	{
		// The checkpoint flag is set first to show that finishing clears it.
		StaticClass.checkpoint = true;
		JugarYPasar(comboMode);
		Assert.True(Anotado("Play sonido11"));
		Assert.False(n.actor.comandos.active);
		Assert.True(n.actor.c.enabled && n.actor.c.adelante);
		// Passing saves the coin's 10 and zone 1; only normal mode marks level 1 won and opens
		// level 2, while combo mode sets level 2's combo flag.
		Assert.Equal(1, StaticClass.ZonaAIniciar);
		Assert.Equal(10, StaticClass.monedas);
		Assert.False(StaticClass.checkpoint);
		Assert.Equal(!comboMode, StaticClass.nivelGanado[1] && StaticClass.nivelHabilitado[2]);
		Assert.Equal(comboMode, StaticClass.nivelModoCombo[2]);
		// Timing: after 1 s the camera is tilted 15 degrees with no transition yet; the transition
		// shows 0.1 s later, and the map loads only after 5.95 s more, not at 5.85.
		Nivel.Correr(1);
		Assert.False(n.transicion.active);
		Assert.Equal(15, n.camara.transform.rotation.eulerAngles.x, 0);
		Nivel.Correr(0.1f);
		Assert.True(n.transicion.active);
		Nivel.Correr(5.85f);
		Assert.Equal("Nivel1", Application.loadedLevelName);
		Nivel.Correr(0.1f);
		Assert.Equal(mapa, Application.loadedLevelName);
	}

	[Fact]
	public void ContinuarRecuperaLoGuardadoAlPasarElNivel()
	{
		// These upgrades must come back after NuevoJuego resets StaticClass and Continue is
		// pressed on the intro.
		StaticClass.EspecialCargarRapido = 2;
		StaticClass.ActualizacionGolpe = 1;
		StaticClass.dobleSalto = true;
		JugarYPasar(false);
		NuevoJuego();
		Escena.Limpiar();
		IntroTests.Intro();
		Nivel.Tocar(GameObject.Find("Continue"));
		Nivel.Correr(1.5f);
		Assert.Equal(10, StaticClass.monedas);
		Assert.Equal(2, StaticClass.EspecialCargarRapido);
		Assert.Equal(1, StaticClass.ActualizacionGolpe);
		Assert.True(StaticClass.dobleSalto);
		Assert.True(StaticClass.nivelGanado[1] && StaticClass.nivelHabilitado[1] && StaticClass.nivelHabilitado[2]);
	}
}
