/*
 * Game-wide state held in static fields, so it outlives scene loads: coins, resurrections, stars
 * and life counts, upgrade flags and levels, per-level progress, and where the map starts.
 */
using UnityEngine;

public static class StaticClass {
	public static int monedas;
	/// <summary>
	/// Starting counts; Menus copies resureccion at Start and Continue lowers it.
	/// </summary>
	public static int resureccion = 3;
	public static int estrellitas = 3;
	public static int vida = 3;
	public static int rango;
	public static int rangoEstrella;
	public static int extraTime;
	public static int golpe;
	public static int estrellaPerforante;
	public static int EspecialCargarRapido;
	public static bool dobleSalto;
	public static bool destroyEnemyShot;
	public static bool endurance;
	public static bool empezarConLaEspecial;
	public static int key;
	public static int bonusDiario;
	public static int dia;
	public static int commentToPay;

	/// <summary>
	/// Upgrade levels, one per upgrade listed above; all start at 0.
	/// </summary>
	public static int ActualizacionResurreccion;
	public static int ActualizacionDobleSalto;
	public static int ActualizacionEstrellitas;
	public static int ActualizacionRangoEspada;
	public static int ActualizacionVida;
	public static int ActualizacionExtraTime;
	public static int ActualizacionGolpe;
	public static int ActualizacionRangoEstrella;
	public static int ActualizacionDestroyEnemyShot;
	public static int ActualizacionEndurance;
	public static int ActualizacionEstrellaPerforante;
	public static int ActualizacionEspecialCargarRapido;
	public static int ActualizacionEmpezarConLaEspecial;

	/// <summary>
	/// Each per-level array has 31 flags, all false at first.
	/// </summary>
	public static bool[] nivelGanado = new bool[31];
	/// <summary>
	/// Only index 1 starts unlocked, through NuevosNiveles.
	/// </summary>
	public static bool[] nivelHabilitado = NuevosNiveles();
	public static bool[] nivelModoCombo = new bool[31];
	public static bool[] PortonesAbiertos = new bool[31];
	public static bool[] nivelGanadoTapJoy = new bool[31];

	/// <summary>
	/// Set by ComandosMenu when a zone button is touched.
	/// </summary>
	public static int ZonaAIniciar;
	public static int vieneDeEsteNivel;
	public static bool jugoUnNivel;
	public static bool checkpoint;
	/// <summary>
	/// Fin.TerminarEsto sets this to 1.
	/// </summary>
	public static int pasoElJuego;
	/// <summary>
	/// BackToMenu loads "MenuMap 1MC" instead of "MenuMap" when this is set.
	/// </summary>
	public static bool jugandoComboMode;
	public static int maxComboComboMode;

	static bool[] NuevosNiveles()
	{
		bool[] niveles = new bool[31];
		niveles[1] = true;
		return niveles;
	}
}
