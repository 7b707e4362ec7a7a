/*
 * Checks the level's scenery scripts one at a time, each on objects the test builds with
 * Nivel.Objeto rather than on a whole level. Prefab makes a template with a Collider and takes it
 * out of Escena.objetos, so the template exists only as something to copy. Jugador makes a
 * collider on layer 12, which these scripts treat as the player. Messages arrive either through
 * Nivel.Entrar or straight through SendMessage, and time moves only through Nivel.Correr.
 */
using UnityEngine;
using Xunit;

public class EscenarioTests : Prueba
{
	static GameObject Prefab(string nombre, int capa, string etiqueta)
	{
		GameObject o = Nivel.Objeto(nombre, capa, Vector3.zero);
		o.tag = etiqueta;
		o.AddComponent<Collider>();
		// Removing it from Escena.objetos leaves the scene holding only what Activador makes from
		// it, such as Enemigo3(Clone).
		Escena.objetos.Remove(o);
		return o;
	}

	static GameObject Jugador()
	{
		GameObject o = Nivel.Objeto("Jugador", 12, Vector3.zero);
		o.AddComponent<Collider>();
		return o;
	}

	[Fact]
	public void ActivadorConvierteSpawnersEnemigosMaderaYRegistraMonedas()
	{
		GameObject activador = Nivel.Objeto("Activador", 0, Vector3.zero);
		activador.AddComponent<Collider>();
		Activador a = activador.AddComponent<Activador>();
		a.sistemaDeMoneda = Nivel.Objeto("SistemaDeMoneda", 0, Vector3.zero);
		SistemaMoneda sm = a.sistemaDeMoneda.AddComponent<SistemaMoneda>();
		// The coin system starts off. The first coin entry both registers the coin and turns the
		// system on.
		a.sistemaDeMoneda.active = false;
		a.enemigo3 = Prefab("Enemigo3", 25, "enemigo3");
		a.spawnerEnemigo3 = Prefab("Spawner3", 13, "enemigo3");
		a.madera = Prefab("Madera", 15, "Untagged");
		a.SpawnerMadera = Prefab("SpawnerMadera", 23, "Untagged");
		// One frame runs before any entry so Activador has started.
		Nivel.Correr(Nivel.FRAME);
		GameObject spawner = Nivel.Objeto("Spawner", 13, new Vector3(7, 2, 0));
		spawner.tag = "enemigo3";
		spawner.AddComponent<Collider>();
		// A spawner tagged enemigo3 on layer 13 is replaced by an Enemigo3 clone at its x of 7,
		// and the spawner itself is destroyed.
		Nivel.Entrar(activador, spawner);
		GameObject enemigo = GameObject.Find("Enemigo3(Clone)");
		Assert.Equal(7, enemigo.transform.position.x);
		Assert.False(spawner);
		GameObject moneda = Nivel.Objeto("Moneda", 10, Vector3.zero);
		moneda.AddComponent<Collider>();
		Nivel.Entrar(activador, moneda);
		Assert.Contains(moneda, sm.monedas);
		Assert.True(a.sistemaDeMoneda.active);
		GameObject madera = Nivel.Objeto("SpawnerMadera", 23, Vector3.zero);
		madera.AddComponent<Collider>();
		// A layer 23 entry produces a Madera clone.
		Nivel.Entrar(activador, madera);
		Assert.NotNull(GameObject.Find("Madera(Clone)"));
		// With desactivador set, the swap runs the other way: entering the enemy destroys it and
		// leaves a Spawner3 clone on layer 13.
		a.desactivador = true;
		Nivel.Entrar(activador, enemigo);
		Assert.False(enemigo);
		Assert.Equal(13, GameObject.Find("Spawner3(Clone)").layer);
	}

	[Fact]
	public void PlataformaMovilVaVuelveYLlevaAlJugador()
	{
		GameObject o = Nivel.Objeto("Plataforma", 15, Vector3.zero);
		o.AddComponent<Collider>();
		PlataformaMovil p = o.AddComponent<PlataformaMovil>();
		// timeRecorrido 1 and velocidad 2 move the platform 2 units a second, so at 0.5 s it is
		// near x 1.
		p.timeRecorrido = 1;
		p.velocidad = 2;
		GameObject jugador = Jugador();
		Nivel.Correr(0.5f);
		Assert.Equal(1, o.transform.position.x, 1);
		// A player touching it along an upward normal is carried toward +x.
		o.SendMessage("OnCollisionStay", new Collision(jugador.collider, Vector3.up));
		Assert.True(jugador.transform.position.x > 0);
		// At 1.5 s it has turned back from about x 2 and is near x 1 again.
		Nivel.Correr(1);
		Assert.Equal(1, o.transform.position.x, 1);
		// With soloida set, by 2.5 s it is near x 0 and the script has switched itself off.
		p.soloida = true;
		Nivel.Correr(1);
		Assert.Equal(0, o.transform.position.x, 0);
		Assert.False(p.enabled);
	}

	[Fact]
	public void BalaVuelaYSeVaALosOchoSegundosOContraElJugador()
	{
		GameObject o = Nivel.Objeto("Bala", 0, Vector3.zero);
		// Per the Transform stub's forward, a 90° turn about y points the bullet along +x, so at
		// velocidadDisparo 5 it is near x 5 after one second.
		o.transform.rotation = Quaternion.Euler(0, 90, 0);
		o.AddComponent<bala>().velocidadDisparo = 5;
		Nivel.Correr(1);
		Assert.Equal(5, o.transform.position.x, 1);
		// By 8.1 s in total the bullet is gone.
		Nivel.Correr(7.1f);
		Assert.False(o);
		GameObject otra = Nivel.Objeto("Bala", 0, Vector3.zero);
		otra.AddComponent<bala>();
		// A collision with the player destroys a bullet at once.
		otra.SendMessage("OnCollisionEnter", new Collision(Jugador().collider, Vector3.right));
		Assert.False(otra);
	}

	[Fact]
	public void DesactivarAlTiempoApagaODestruye()
	{
		GameObject apagar = Nivel.Objeto("Efecto", 0, Vector3.zero);
		DesactivarAlgoAlTiempo d = apagar.AddComponent<DesactivarAlgoAlTiempo>();
		d.duracion = 0.5f;
		// noDestruir only switches the object off; without it the object is destroyed.
		d.noDestruir = true;
		GameObject destruir = Nivel.Objeto("Efecto2", 0, Vector3.zero);
		destruir.AddComponent<DesactivarAlgoAlTiempo>().duracion = 0.5f;
		GameObject minuto = Nivel.Objeto("Efecto3", 0, Vector3.zero);
		minuto.AddComponent<DesactivarAlMinuto>();
		// At 0.6 s both half-second timers have fired but DesactivarAlMinuto has not; by 1.1 s it
		// has switched its object off.
		Nivel.Correr(0.6f);
		Assert.False(apagar.active);
		Assert.True(apagar);
		Assert.False(destruir);
		Assert.True(minuto.active);
		Nivel.Correr(0.5f);
		Assert.False(minuto.active);
	}

	[Fact]
	public void PortonDelNivelTresSoloConElNivelGanado()
	{
		// A gate built while nivelGanado[3] is unset is switched off on its first frame; one built
		// after setting it stays on.
		GameObject cerrado = Nivel.Objeto("Porton", 0, Vector3.zero);
		cerrado.AddComponent<purchase>();
		Nivel.Correr(Nivel.FRAME);
		Assert.False(cerrado.active);
		StaticClass.nivelGanado[3] = true;
		GameObject abierto = Nivel.Objeto("Porton", 0, Vector3.zero);
		abierto.AddComponent<purchase>();
		Nivel.Correr(Nivel.FRAME);
		Assert.True(abierto.active);
	}

	[Fact]
	public void DisparadoresDeEventoTutorialYAnalitica()
	{
		GameObject evento = Nivel.Objeto("Evento", 0, Vector3.zero);
		evento.active = false;
		GameObject disparador = Nivel.Objeto("Disparador", 0, Vector3.zero);
		disparador.AddComponent<ActivarEventYDestruirme>().eventoAActivar = evento;
		GameObject tutorial = Nivel.Objeto("Tutorial", 0, Vector3.zero);
		TutorialActivadorIndicaciones t = tutorial.AddComponent<TutorialActivadorIndicaciones>();
		t.activar1 = Nivel.Objeto("Indicacion", 0, Vector3.zero);
		t.activar1.active = false;
		t.desActivar1 = Nivel.Objeto("Anterior", 0, Vector3.zero);
		Nivel.Objeto("GoogleAnalytics", 0, Vector3.zero).AddComponent<GoogleAnalytics>();
		GameObject registro = Nivel.Objeto("Seguimiento", 0, Vector3.zero);
		registro.AddComponent<seguimiento>().registroParaAnalizar = "llegoAlPuente";
		// This frame starts all three scripts, and GoogleAnalytics's Awake sets instance.
		Nivel.Correr(Nivel.FRAME);
		GameObject otro = Nivel.Objeto("Enemigo", 25, Vector3.zero);
		otro.AddComponent<Collider>();
		// An entry from a layer 25 object does not fire the event.
		disparador.SendMessage("OnTriggerEnter", otro.collider);
		Assert.False(evento.active);
		GameObject jugador = Jugador();
		// The player's entry fires all three triggers, and each destroys itself. The event and
		// activar1 come on, desActivar1 goes off, and llegoAlPuente is logged as a screen.
		foreach (GameObject o in new[] { disparador, tutorial, registro })
		{
			o.SendMessage("OnTriggerEnter", jugador.collider);
			Assert.False(o);
		}
		Assert.True(evento.active);
		Assert.True(t.activar1.active);
		Assert.False(t.desActivar1.active);
		Assert.Contains("llegoAlPuente", GoogleAnalytics.instance.pantallas);
	}
}
