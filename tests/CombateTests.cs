/*
 * Drives the first level's combat through Nivel. Construir builds Nivel1, runs one Nivel.FRAME and
 * keeps the player's Atacar. Each test then taps buttons, feeds trigger entries and collisions,
 * and advances time before it checks the HUD texts, the actor's flags and which objects still
 * exist. Enemigo makes a target on layer 25, tagged enemigo1 and given a Collider. Tests that set
 * StaticClass values do so before Construir, so the level is built from those values.
 */
using UnityEngine;
using Xunit;

public class CombateTests : Prueba
{
	/// <summary>
	/// Set by Construir. ModoComboGuardaElMejorCombo instead builds its own level so it can change
	/// the actor before the first frame.
	/// </summary>
	Nivel n;
	Atacar atacar;

	/// <summary>
	/// Every check here follows the same setup: build Nivel1, then advance one Nivel.FRAME.
	/// </summary>
	void Construir()
	{
		n = new Nivel("Nivel1");
		Nivel.Correr(Nivel.FRAME);
		atacar = (Atacar)n.jugador.GetComponent(typeof(Atacar));
	}

	GameObject Enemigo(float x)
	{
		GameObject o = Nivel.Objeto("Enemigo", 25, new Vector3(x, 0, 0));
		o.tag = "enemigo1";
		o.AddComponent<Collider>();
		return o;
	}

	/// <summary>
	/// The Animation stub only records the last clip played, so this tells which clip was started
	/// last, not a blend of clips.
	/// </summary>
	bool Animacion(string clip)
	{
		return n.personaje.animation.IsPlaying(clip);
	}

	[Fact]
	public void CargarLlevaLasMejorasAlJugador()
	{
		// All upgrades are set before Construir so the level starts with them. The asserts trace
		// them: vida 5 gives the life text 5/5, estrellitas 6 gives the power text 6/6, and
		// resureccion 4 gives the actor a vida of 4.
		StaticClass.vida = 5;
		StaticClass.estrellitas = 6;
		StaticClass.resureccion = 4;
		StaticClass.dobleSalto = StaticClass.destroyEnemyShot = StaticClass.endurance = StaticClass.empezarConLaEspecial = true;
		StaticClass.rangoEstrella = 2;
		StaticClass.extraTime = 3;
		StaticClass.ActualizacionGolpe = 2;
		StaticClass.golpe = 2;
		StaticClass.estrellaPerforante = 2;
		StaticClass.EspecialCargarRapido = 3;
		Construir();
		Assert.Equal("5/5", n.actor.sv.vidaGui.text);
		Assert.Equal("6/6", n.actor.sv.poderGui.text);
		Assert.Equal(4, n.actor.vida);
		// With these settings the fifth and sixth hits are on and the seventh is off.
		Assert.True(n.actor.DOBLESALTO && n.actor.GOLPE5 && n.actor.GOLPE6 && !n.actor.GOLPE7);
		// rangoEstrella 2 shows up as a y scale of 2 on the star.
		Assert.Equal(2, n.estrellita.transform.localScale.y);
		Assert.Equal(20, ((EfectosSencillos1)n.especial.GetComponent(typeof(EfectosSencillos1))).cantidadDeAnimaciones);
		Assert.True(((SistemAtack)n.zonaDeGolpe.GetComponent(typeof(SistemAtack))).ROMPERDISPAROENEMIGO);
		Assert.Equal(1, ((RecibirGolpe)n.jugador.GetComponent(typeof(RecibirGolpe))).ARMOR);
		Estrellita e = (Estrellita)n.estrellita.GetComponent(typeof(Estrellita));
		Assert.True(e.PERFORARENEMIGO);
		Assert.Equal(2, e.CANTIDADPERFORADAS);
		Assert.True(n.actor.usarEspecial);
		// The level starts with the special ready, so its button shows especial14 instead of
		// especial0.
		Assert.Equal("especial14", n.botonEspecial.renderer.material.mainTexture.name);
		Assert.Equal(3, n.actor.ESPECIALPUNTOCOMPRADO);
		// No object named Cargar may remain after the first frame.
		Assert.Null(GameObject.Find("Cargar"));
	}

	/// <summary>
	/// Each row gives rango, pasoElJuego, the hit zone's z scale and the slash effect's x scale.
	/// Rango 1 gives 4 and 2.5, rango 2 gives 9 and 4, and rango 0 with the game passed gives 41
	/// and 6.
	/// </summary>
	[Theory]
	[InlineData(1, 0, 4, 2.5f)]
	[InlineData(2, 0, 9, 4)]
	[InlineData(0, 1, 41, 6)]
	public void RangoDeLaEspada(int rango, int pasoElJuego, float zona, float efecto)
	{
		StaticClass.rango = rango;
		StaticClass.pasoElJuego = pasoElJuego;
		Construir();
		Assert.Equal(zona, n.zonaDeGolpe.transform.localScale.z);
		Assert.Equal(efecto, n.efectoEspadazo.transform.localScale.x);
	}

	[Fact]
	public void EspadaEncadenaGolpesRompeEnemigosYBalas()
	{
		Construir();
		n.actor.GOLPE5 = true;
		// With GOLPE5 on, five taps walk through golpe1 to golpe5 and a sixth starts again at
		// golpe1. After each tap the zone and Atacar are on, and 0.46 s later both are off, so
		// every round begins with no swing in progress.
		foreach (int golpe in new[] { 1, 2, 3, 4, 5, 1 })
		{
			Nivel.Tocar(n.botonEspada);
			Assert.True(n.zonaDeGolpe.active && atacar.enabled);
			Assert.True(Animacion("golpe" + golpe));
			Nivel.Correr(0.46f);
			Assert.False(n.zonaDeGolpe.active || atacar.enabled);
		}
		// Tapping jump before the sword still gives golpe1.
		Nivel.Tocar(n.botonSaltar);
		Nivel.Tocar(n.botonEspada);
		Assert.True(Animacion("golpe1"));
		GameObject enemigo = Enemigo(1);
		// Entering the hit zone destroys the enemy and adds one to especial, which the special
		// button shows as especial1.
		Nivel.Entrar(n.zonaDeGolpe, enemigo);
		Assert.False(enemigo);
		Assert.Equal(1, n.actor.especial);
		Assert.Equal("especial1", n.botonEspecial.renderer.material.mainTexture.name);
		GameObject disparo = Nivel.Objeto("Bala", 0, Vector3.zero);
		disparo.AddComponent<Collider>();
		disparo.AddComponent<bala>();
		// A bullet survives the zone until ROMPERDISPAROENEMIGO is set on the zone's SistemAtack.
		// After that, the same entry destroys it.
		Nivel.Entrar(n.zonaDeGolpe, disparo);
		Assert.True(disparo);
		((SistemAtack)n.zonaDeGolpe.GetComponent(typeof(SistemAtack))).ROMPERDISPAROENEMIGO = true;
		Nivel.Entrar(n.zonaDeGolpe, disparo);
		Assert.False(disparo);
	}

	[Fact]
	public void EstrellitaSeLanzaHaciaDondeMiraYPerfora()
	{
		Construir();
		// Holding the lever left and then releasing it leaves the player facing left, so the
		// thrown clone flies toward negative x.
		n.SostenerPalanca(-2);
		n.SoltarPalanca();
		Nivel.Tocar(n.botonEstrellita);
		GameObject lanzada = GameObject.Find("Estrellita(Clone)");
		// One throw uses one of three stars, so 3/3 becomes 2/3.
		Assert.Equal("2/3", n.actor.sv.poderGui.text);
		Nivel.Correr(0.5f);
		Assert.True(lanzada.transform.position.x < -5);
		GameObject primero = Enemigo(-6), segundo = Enemigo(-7);
		// Without piercing, the star and the first enemy it enters are both destroyed, while the
		// second enemy stays.
		Nivel.Entrar(lanzada, primero);
		Assert.False(primero || lanzada);
		Assert.True(segundo);
		((Estrellita)n.estrellita.GetComponent(typeof(Estrellita))).PERFORARENEMIGO = true;
		((Estrellita)n.estrellita.GetComponent(typeof(Estrellita))).CANTIDADPERFORADAS = 1;
		// With PERFORARENEMIGO and CANTIDADPERFORADAS 1 set on n.estrellita's Estrellita, the next
		// clone passes through one enemy and is destroyed at the second.
		Nivel.Tocar(n.botonEstrellita);
		Nivel.Correr(0.5f);
		lanzada = GameObject.Find("Estrellita(Clone)");
		Nivel.Entrar(lanzada, segundo);
		Assert.True(lanzada);
		Nivel.Entrar(lanzada, Enemigo(0));
		Assert.False(lanzada);
		// This third throw spends the last star. The fourth finds none, so the text stays 0/3,
		// sonido6 is recorded, and only the clone from this throw is left, since the earlier two
		// were destroyed.
		Nivel.Tocar(n.botonEstrellita);
		Nivel.Correr(0.5f);
		Nivel.Tocar(n.botonEstrellita);
		Assert.Equal("0/3", n.actor.sv.poderGui.text);
		Assert.True(Anotado("PlayOneShot sonido6"));
		Assert.Single(Escena.objetos.FindAll(o => o.name == "Estrellita(Clone)"));
	}

	[Fact]
	public void EspecialSeLlenaSeUsaYSeAcaba()
	{
		Construir();
		// Thirteen hits are not enough, so the tap after them does not switch on the special.
		for (int i = 0; i < 13; i++)
			Nivel.Entrar(n.zonaDeGolpe, Enemigo(1));
		Nivel.Tocar(n.botonEspecial);
		Assert.False(n.especial.active);
		// The fourteenth hit makes the special usable.
		Nivel.Entrar(n.zonaDeGolpe, Enemigo(1));
		Assert.True(n.actor.usarEspecial);
		// Using it turns on the effect, lowers VELOCIDADCOMBO from 0.45 to 0.25, raises velocidad
		// from 11 to 13 and shows especial16. One second later all three return to their values
		// and the button to especial0.
		Nivel.Tocar(n.botonEspecial);
		Assert.True(n.especial.active);
		Assert.Equal(0.25f, atacar.VELOCIDADCOMBO);
		Assert.Equal(13, n.actor.velocidad);
		Assert.True(Anotado("PlayOneShot sonido12"));
		Assert.Equal("especial16", n.botonEspecial.renderer.material.mainTexture.name);
		Nivel.Correr(1);
		Assert.False(n.especial.active);
		Assert.Equal(0.45f, atacar.VELOCIDADCOMBO);
		Assert.Equal(11, n.actor.velocidad);
		Assert.Equal("especial0", n.botonEspecial.renderer.material.mainTexture.name);
	}

	[Fact]
	public void ModoComboGuardaElMejorCombo()
	{
		// comboMode has to be set between building the level and its first frame, so Construir is
		// not used here.
		n = new Nivel("Nivel1");
		n.actor.comboMode = true;
		Nivel.Correr(Nivel.FRAME);
		Nivel.Tocar(n.botonEspada);
		// Two hits in one combo set MaxCombo to 2.
		Nivel.Entrar(n.zonaDeGolpe, Enemigo(1));
		Nivel.Entrar(n.zonaDeGolpe, Enemigo(1));
		Assert.Equal("2", n.actor.MaxCombo.text);
		// After 1.1 s a new combo of one hit does not lower the best, and
		// StaticClass.maxComboComboMode keeps the 2.
		Nivel.Correr(1.1f);
		Nivel.Tocar(n.botonEspada);
		Nivel.Entrar(n.zonaDeGolpe, Enemigo(1));
		Assert.Equal("2", n.actor.MaxCombo.text);
		Assert.Equal(2, StaticClass.maxComboComboMode);
	}

	[Fact]
	public void GolpesEmpujanYMatan()
	{
		Construir();
		GameObject enemigo = Enemigo(1);
		// A collision with an enemy along normal (-1,0,0) leaves the life text at 1/3. It also
		// turns on the hit effect, pushes the player toward negative x and plays golpe.
		n.Chocar(enemigo, new Vector3(-1, 0, 0));
		Assert.Equal("1/3", n.actor.sv.vidaGui.text);
		Assert.True(n.efectoGolpe.active);
		Assert.True(n.jugador.rigidbody.velocity.x < 0);
		Assert.True(Animacion("golpe"));
		// While knocked back, holding the lever does not turn Caminar on.
		n.SostenerPalanca(2);
		Assert.False(((Caminar)n.jugador.GetComponent(typeof(Caminar))).enabled);
		// A second hit at once leaves vitalidad at 1.
		n.Chocar(enemigo, new Vector3(-1, 0, 0));
		Assert.Equal(1, n.actor.vitalidad);
		// By 1.05 s the lever works again.
		Nivel.Correr(1.05f);
		n.SostenerPalanca(2);
		Assert.True(((Caminar)n.jugador.GetComponent(typeof(Caminar))).enabled);
		// Touching a layer 26 object plays muerte and shows the perdiste screen.
		n.Chocar(Nivel.Objeto("Vacio", 26, Vector3.zero).AddComponent<Collider>().gameObject, Vector3.up);
		Assert.True(Animacion("muerte"));
		Assert.True(n.perdiste.active);
	}
}
