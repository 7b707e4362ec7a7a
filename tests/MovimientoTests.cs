/*
 * Checks the player's movement in Nivel1: walking with the stick, jumping and the bought double
 * jump, holding onto a wall, falling below the limit, sliding in the air, picking up coins and
 * stars, and checkpoints. The constructor builds the level for each test and keeps the player's
 * Caminar, Saltar and Rigidbody in fields. Tests that change StaticClass call Escena.Limpiar and
 * Construir again, so the new level reads the changed values.
 */
using UnityEngine;
using Xunit;

public class MovimientoTests : Prueba
{
	/// <summary>
	/// The level under test and components of its player, replaced on each Construir call.
	/// </summary>
	Nivel n;
	Caminar caminar;
	Saltar saltar;
	Rigidbody cuerpo;

	public MovimientoTests()
	{
		Construir();
	}

	void Construir()
	{
		n = new Nivel("Nivel1");
		Nivel.Correr(Nivel.FRAME);
		caminar = (Caminar)n.jugador.GetComponent(typeof(Caminar));
		saltar = (Saltar)n.jugador.GetComponent(typeof(Saltar));
		cuerpo = n.jugador.rigidbody;
	}

	bool Animacion(string clip)
	{
		return n.personaje.animation.IsPlaying(clip);
	}

	[Fact]
	public void CaminarConLaPalancaYSeguirAlAterrizar()
	{
		// Holding the stick at 2 for one second moves the player to about x 11 and plays correr.
		n.SostenerPalanca(2);
		Nivel.Correr(1);
		Assert.Equal(11, n.jugador.transform.position.x, 0);
		Assert.True(Animacion("correr"));
		// Reversing for half a second brings x back to between 5 and 6 and turns the model to 270
		// degrees.
		n.SostenerPalanca(-2);
		Nivel.Correr(0.5f);
		Assert.InRange(n.jugador.transform.position.x, 5, 6);
		Assert.Equal(270, n.personaje.transform.rotation.eulerAngles.y);
		// Releasing the stick stops the player at once: x is unchanged half a second later and
		// idle plays.
		n.SoltarPalanca();
		float x = n.jugador.transform.position.x;
		Nivel.Correr(0.5f);
		Assert.Equal(x, n.jugador.transform.position.x);
		Assert.True(Animacion("idle"));
		// Landing while D is held starts walking forward again.
		Input.teclas.Add(KeyCode.D);
		n.Chocar(n.suelo, Vector3.up);
		Assert.True(caminar.enabled && caminar.adelante);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void SaltarYDobleSaltoSoloComprado(bool comprado)
	{
		// dobleSalto is set before rebuilding so the new level sees it.
		StaticClass.dobleSalto = comprado;
		Escena.Limpiar();
		Construir();
		Nivel.Tocar(n.botonSaltar);
		Assert.True(saltar.enabled);
		Assert.Equal(10, cuerpo.velocity.y);
		Assert.True(Animacion("salto"));
		// Each pass zeroes the velocity and presses jump again; only the first extra press, and
		// only when bought, gives back the upward 10, so a third jump never does.
		for (int salto = 0; salto < 2; salto++)
		{
			cuerpo.velocity = Vector3.zero;
			Nivel.Tocar(n.botonSaltar);
			Assert.Equal(comprado && salto == 0 ? 10 : 0, cuerpo.velocity.y);
		}
		// Landing turns Saltar off, plays sonido1 and shows the floor effect.
		n.Chocar(n.suelo, Vector3.up);
		Assert.False(saltar.enabled);
		Assert.True(Anotado("PlayOneShot sonido1"));
		Assert.True(n.efectoPiso.active);
	}

	[Fact]
	public void ParedSostieneAlJugadorYSaltaLejosDeElla()
	{
		// A wall hit along -x holds the player with gravity off and faces the model to 90 degrees;
		// pushing toward the wall (2) keeps Caminar off, while pushing away (-2) walks backward.
		n.Chocar(n.pared, new Vector3(-1, 0, 0));
		Assert.False(cuerpo.useGravity);
		Assert.True(n.actor.deslizandosePared);
		Assert.True(Animacion("pared"));
		Assert.Equal(90, n.personaje.transform.rotation.eulerAngles.y);
		n.SostenerPalanca(2);
		Assert.False(caminar.enabled);
		n.SostenerPalanca(-2);
		Assert.True(caminar.enabled && !caminar.adelante);
		// Jumping off the wall turns gravity back on and sends the player up and toward negative
		// x.
		Nivel.Tocar(n.botonSaltar);
		Assert.True(cuerpo.useGravity);
		Assert.False(n.actor.deslizandosePared);
		Assert.True(cuerpo.velocity.x < 0 && cuerpo.velocity.y > 0);
	}

	[Fact]
	public void CaerPorDebajoDelLimiteEsEstarEnElAire()
	{
		// Placing the player at y -1.5 counts as being in the air after one frame.
		n.jugador.transform.position = new Vector3(0, -1.5f, 0);
		Nivel.Correr(Nivel.FRAME);
		Assert.True(n.actor.cayendo && saltar.enabled);
		Assert.True(Animacion("saltoAbajo"));
	}

	[Fact]
	public void DeslizarseSoloEnElAireUnaVez()
	{
		// On the ground the slide button does nothing; after a jump, two presses leave x velocity
		// at 20 and show the slide effect.
		Nivel.Tocar(n.botonDeslizar);
		Assert.False(n.efectoDeslizarse.active);
		Nivel.Tocar(n.botonSaltar);
		cuerpo.velocity = Vector3.zero;
		Nivel.Tocar(n.botonDeslizar);
		Nivel.Tocar(n.botonDeslizar);
		Assert.Equal(20, cuerpo.velocity.x, 3);
		Assert.True(n.efectoDeslizarse.active);
		// After landing, the slide effect is gone within 0.6 s.
		n.Chocar(n.suelo, Vector3.up);
		Nivel.Correr(0.6f);
		Assert.False(n.efectoDeslizarse.active);
	}

	[Fact]
	public void MonedasYEstrellas()
	{
		SistemaMoneda sm = (SistemaMoneda)n.sistemaDeMoneda.GetComponent(typeof(SistemaMoneda));
		// Each coin is destroyed when picked up and removed from the coin system's list; after one
		// of each metal the label reads 111.
		foreach (string metal in new[] { "bronce", "plata", "oro" })
		{
			GameObject moneda = n.Recogible("Moneda", 10, metal);
			sm.monedas.Add(moneda);
			Nivel.Entrar(n.jugador, moneda);
			Assert.False(moneda);
		}
		Assert.Equal("111", n.actor.monedasGui.text);
		Assert.Empty(sm.monedas);
		// With estrellitas 5 and poder 0, the label reads 3/5 after the first star and 5/5 after
		// the second.
		StaticClass.estrellitas = 5;
		Escena.Limpiar();
		Construir();
		n.actor.poder = 0;
		Nivel.Entrar(n.jugador, n.Recogible("Estrella", 19, "Untagged"));
		Assert.Equal("3/5", n.actor.sv.poderGui.text);
		Nivel.Entrar(n.jugador, n.Recogible("Estrella", 19, "Untagged"));
		Assert.Equal("5/5", n.actor.sv.poderGui.text);
	}

	[Fact]
	public void CheckPointGuardaDondeEmpiezaElNivel()
	{
		// The checkpoint sets StaticClass.checkpoint, which the rebuilt level reads to start the
		// player at x 20.
		n.Chocar(n.checkPoint, Vector3.up);
		Assert.True(StaticClass.checkpoint);
		Assert.True(n.efectoCheckPoint.active);
		Escena.Limpiar();
		Construir();
		Assert.Equal(20, n.jugador.transform.position.x);
	}
}
