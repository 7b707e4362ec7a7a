// Stand-in for UnityEngine.Camera: looks along +z; a screen point is the world's (x, y).
namespace UnityEngine
{
	public class Camera : Component
	{
		public float fieldOfView = 60;

		public static Camera main
		{
			get
			{
				GameObject o = Escena.objetos.Find(g => g.active && g.CompareTag("MainCamera") && g.camera);
				return o ? o.camera : null;
			}
		}

		public static Camera mainCamera { get { return main; } }

		/// <summary>
		/// Unity applies perspective and pixel scaling; this stub does not.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 punto)
		{
			return new Ray(new Vector3(punto.x, punto.y, transform.position.z), Vector3.forward);
		}

		public Vector3 WorldToScreenPoint(Vector3 punto)
		{
			return new Vector3(punto.x, punto.y, punto.z - transform.position.z);
		}
	}
}
