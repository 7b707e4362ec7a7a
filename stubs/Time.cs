// Stand-in for UnityEngine.Time: Escena.Avanzar sets the frame's time.
namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}
}
