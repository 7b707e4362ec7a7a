// Stand-in for UnityEngine.PlayerPrefs: the saved game, kept in memory.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, int> valores = new Dictionary<string, int>();

		public static int GetInt(string clave)
		{
			int valor;
			return valores.TryGetValue(clave, out valor) ? valor : 0;
		}

		public static void SetInt(string clave, int valor)
		{
			valores[clave] = valor;
		}

		public static void DeleteAll()
		{
			valores.Clear();
		}
	}
}
