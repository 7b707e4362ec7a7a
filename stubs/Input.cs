// Stand-in for UnityEngine.Input: the host sets the touches on the screen and the keys held.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		public static List<Touch> toques = new List<Touch>();
		public static HashSet<KeyCode> teclas = new HashSet<KeyCode>();

		public static int touchCount { get { return toques.Count; } }
		public static Touch GetTouch(int indice) { return toques[indice]; }
		public static bool GetKey(KeyCode tecla) { return teclas.Contains(tecla); }
	}
}
