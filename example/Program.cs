// Plays the first level through: walks with the lever, jumps, throws a star, picks up a coin and a star, lands, slashes
// and reaches the level's end, printing what the game did.
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Nivel nivel = new Nivel("Nivel1");
		Nivel.Correr(0.1f);
		Mostrar(nivel, "start");
		nivel.SostenerPalanca(2);
		Nivel.Correr(1);
		Mostrar(nivel, "walked forward for a second");
		Nivel.Tocar(nivel.botonSaltar);
		Nivel.Tocar(nivel.botonEstrellita);
		Mostrar(nivel, "jumped and threw a star");
		Nivel.Correr(0.5f);
		GameObject moneda = nivel.Recogible("Moneda", 10, "plata");
		Nivel.Entrar(nivel.jugador, moneda);
		GameObject estrella = nivel.Recogible("Estrella", 19, "Untagged");
		Nivel.Entrar(nivel.jugador, estrella);
		Mostrar(nivel, "took a silver coin and a star");
		nivel.Chocar(nivel.suelo, Vector3.up);
		Nivel.Tocar(nivel.botonEspada);
		Nivel.Correr(0.5f);
		Mostrar(nivel, "landed and slashed");
		nivel.jugador.transform.position = nivel.fin.transform.position;
		Nivel.Entrar(nivel.jugador, nivel.fin);
		Nivel.Correr(7.1f);
		Mostrar(nivel, "level passed");
	}

	static void Mostrar(Nivel nivel, string que)
	{
		System.Console.WriteLine("== " + que + ": position " + nivel.jugador.transform.position + ", coins "
			+ nivel.actor.monedasGui.text + ", stars " + nivel.actor.sv.poderGui.text + ", life " + nivel.actor.sv.vidaGui.text
			+ ", level " + Application.loadedLevelName);
	}
}
