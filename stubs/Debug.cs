// Stand-in for UnityEngine.Debug: the log goes to the host's record.
namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object mensaje)
		{
			Escena.Anotar("Log " + mensaje);
		}
	}
}
