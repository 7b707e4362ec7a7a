// Every test starts from a new game in an empty scene; the engine is static, so tests run one at a time.
// StaticClass's fields are put back to the values its initialiser gave them, kept before any test ran.
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Prueba
{
	static readonly FieldInfo[] campos = typeof(StaticClass).GetFields();
	/// <summary>
	/// Taken once, on first use of the class, before any test changes the fields.
	/// </summary>
	static readonly object[] nuevoJuego = Array.ConvertAll(campos, c => Copia(c.GetValue(null)));

	protected Prueba()
	{
		Escena.Limpiar();
		NuevoJuego();
		PlayerPrefs.DeleteAll();
		PlayGameServices.logros.Clear();
		Application.loadedLevelName = "";
	}

	protected static void NuevoJuego()
	{
		for (int i = 0; i < campos.Length; i++)
			campos[i].SetValue(null, Copia(nuevoJuego[i]));
	}

	static object Copia(object valor)
	{
		// Arrays are cloned so a test writing into a level array cannot alter the snapshot.
		return valor is bool[] niveles ? niveles.Clone() : valor;
	}

	protected static bool Anotado(string linea)
	{
		return Escena.registro.Contains(linea);
	}
}
