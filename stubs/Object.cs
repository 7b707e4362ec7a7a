// Stand-in for UnityEngine.Object: a name, false once destroyed, copies of objects, and their removal.
namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destruido;

		public static implicit operator bool(Object o)
		{
			return o != null && !o.destruido;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject modelo = (GameObject)original;
			GameObject copia = new GameObject(modelo.name + "(Clone)");
			copia.tag = modelo.tag;
			copia.layer = modelo.layer;
			copia.active = modelo.active;
			foreach (Component c in modelo.componentes)
			{
				if (c is Transform)
					continue;
				Component nuevo = (Component)c.MemberwiseClone();
				nuevo.gameObject = copia;
				if (nuevo is MonoBehaviour m)
					m.despierto = m.iniciado = false;
				copia.componentes.Add(nuevo);
			}
			copia.transform.position = position;
			copia.transform.rotation = rotation;
			copia.transform.localScale = modelo.transform.localScale;
			return copia;
		}

		/// <summary>
		/// Removes the object at once, while Unity destroys it at the end of the current frame.
		/// </summary>
		public static void Destroy(Object o)
		{
			if (o is GameObject g)
				Escena.Quitar(g);
			else if (o is Component c)
			{
				c.destruido = true;
				c.gameObject.componentes.Remove(c);
			}
		}

		public static void DontDestroyOnLoad(Object o)
		{
			Escena.conservados.Add((GameObject)o);
		}
	}
}
