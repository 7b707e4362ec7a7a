// Stand-in for UnityEngine.Application: a level load empties the scene of all but the kept objects, and
// the host builds the next one; URLs and quitting are told to the host.
namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName = "";

		public static void LoadLevel(string nombre)
		{
			loadedLevelName = nombre;
			foreach (GameObject o in Escena.objetos.ToArray())
				if (!Escena.conservados.Contains(o))
					Escena.Quitar(o);
			Escena.Anotar("LoadLevel " + nombre);
		}

		public static void OpenURL(string url)
		{
			Escena.Anotar("OpenURL " + url);
		}

		public static void Quit()
		{
			Escena.Anotar("Quit");
		}
	}
}
