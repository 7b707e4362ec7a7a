// Stand-in for UnityEngine.Random.
namespace UnityEngine
{
	public static class Random
	{
		static System.Random generador = new System.Random();

		/// <summary>
		/// Seeds System.Random, so a seed gives other numbers than in Unity.
		/// </summary>
		public static int seed { set { generador = new System.Random(value); } }

		public static int Range(int min, int max)
		{
			return generador.Next(min, max);
		}
	}
}
