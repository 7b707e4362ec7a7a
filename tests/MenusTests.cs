/*
 * Exercises the level's menus through the Nivel test harness: pausing, resuming and going back to
 * the map, losing and continuing from a checkpoint, buying resurrections when none are left, the
 * end of the game, and a time bonus that runs out. Each test builds Nivel1 with Construir, acts
 * through Nivel's touch, collision and clock helpers, and checks StaticClass, the loaded level
 * name and the scene log read by Anotado.
 */
using UnityEngine;
using Xunit;

public class MenusTests : Prueba
{
	Nivel Construir()
	{
		// Runs the new level for Nivel.FRAME before returning it, so every test starts on a level
		// that has already run once.
		Nivel n = new Nivel("Nivel1");
		Nivel.Correr(Nivel.FRAME);
		return n;
	}

	static void Morir(Nivel n)
	{
		// Colliding along Vector3.up with a new Vacio object carrying a Collider is what these
		// tests use as the player's death.
		n.Chocar(Nivel.Objeto("Vacio", 26, Vector3.zero).AddComponent<Collider>().gameObject, Vector3.up);
	}

	[Fact]
	public void PausaReanudarYVolverAlMapa()
	{
		Nivel n = Construir();
		Nivel.Tocar(n.salir);
		Assert.True(n.pausa.active);
		Assert.Equal(0, Time.timeScale);
		// While paused with timeScale 0, holding the stick for half a second must leave the player
		// at its start, x 0.
		n.SostenerPalanca(2);
		Nivel.Correr(0.5f);
		Assert.Equal(0, n.jugador.transform.position.x);
		Nivel.Tocar(n.reanudar);
		Assert.False(n.pausa.active);
		Assert.Equal(1, Time.timeScale);
		Nivel.Tocar(n.volver);
		Assert.Equal("MenuMap", Application.loadedLevelName);
		// Combo mode changes where volver goes: MenuMap 1MC instead of MenuMap.
		StaticClass.jugandoComboMode = true;
		Nivel.Tocar(Construir().volver);
		Assert.Equal("MenuMap 1MC", Application.loadedLevelName);
	}

	[Fact]
	public void PerderYContinuarDesdeElCheckPoint()
	{
		Nivel n = Construir();
		// Touching the checkpoint first is what makes the reloaded level start the player at x 20.
		n.Chocar(n.checkPoint, Vector3.up);
		Morir(n);
		Assert.True(n.perdiste.active);
		Assert.False(n.muerte.active);
		Nivel.Tocar(n.perdiste);
		// Continuing spends one resurrection, leaving 2 from the new-game count, as the purchase
		// test below shows with 25 becoming 24.
		Assert.Equal(2, StaticClass.resureccion);
		Assert.True(Anotado("LoadLevel Nivel1"));
		Assert.Equal(20, Construir().jugador.transform.position.x);
	}

	[Fact]
	public void SinResurreccionesLasCompraDentroDelNivel()
	{
		StaticClass.resureccion = 0;
		Nivel n = Construir();
		Morir(n);
		// With no resurrections, dying shows muerte, and touching perdiste only turns it red
		// instead of reloading.
		Assert.True(n.muerte.active);
		Nivel.Tocar(n.perdiste);
		Assert.Equal(Color.red, n.perdiste.renderer.material.color);
		// Touching muerte asks the store for pack4value, but nothing changes until CompraPagada
		// reports it; then the count becomes 25, muerte hides and perdiste is white again.
		Nivel.Tocar(n.muerte);
		Assert.True(Anotado("purchaseProduct pack4value"));
		Assert.Equal(0, n.menus.vida);
		Assert.True(n.muerte.active);
		GoogleIABManager.CompraPagada("pack4value");
		Assert.Equal(25, StaticClass.resureccion);
		Assert.False(n.muerte.active);
		Assert.Equal(Color.white, n.perdiste.renderer.material.color);
		Nivel.Tocar(n.perdiste);
		Assert.Equal(24, StaticClass.resureccion);
		Assert.True(Anotado("LoadLevel Nivel1"));
	}

	[Fact]
	public void FinDelJuego()
	{
		Construir();
		GameObject fin = Nivel.Boton("fin", 14, new Vector3(0, -60, -5));
		fin.AddComponent<Fin>();
		// Touching a button with Fin marks the game as passed and loads MenuMap.
		Nivel.Tocar(fin);
		Assert.Equal(1, StaticClass.pasoElJuego);
		Assert.Equal("MenuMap", Application.loadedLevelName);
	}

	[Fact]
	public void TiempoExtraCuentaSumaYAlAcabarPierde()
	{
		Nivel n = Construir();
		TimeBonus t = Nivel.Objeto("TimeBonus", 0, Vector3.zero).AddComponent<TimeBonus>();
		t.timeEnEscena = 2;
		t.tiempoGui = Nivel.Texto("Tiempo");
		GameObject reloj = n.Recogible("Reloj", 0, "Untagged");
		ObjetoTime o = reloj.AddComponent<ObjetoTime>();
		o.timeBonus = t.gameObject;
		o.sound = n.sonido;
		// With timeEnEscena 2, the label reads 0 after 1.1 s; picking up the clock makes it read 3
		// one frame later, and 3.9 s more runs the time out and shows perdiste.
		Nivel.Correr(1.1f);
		Assert.Equal("0", t.tiempoGui.text);
		Nivel.Entrar(n.jugador, reloj);
		Assert.True(Anotado("PlayOneShot sonido8"));
		Nivel.Correr(Nivel.FRAME);
		Assert.Equal("3", t.tiempoGui.text);
		Assert.False(n.perdiste.active);
		Nivel.Correr(3.9f);
		Assert.True(n.perdiste.active);
	}
}
