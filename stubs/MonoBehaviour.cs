// Stand-in for UnityEngine.MonoBehaviour: the game's scripts; Escena calls their Awake, Start and Update.
namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool despierto;
		internal bool iniciado;

		public static void print(object mensaje)
		{
			Debug.Log(mensaje);
		}
	}
}
