// Stand-in for UnityEngine.GameObject: an object of the running scene with its components; no hierarchy.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public bool active = true;
		public Transform transform;
		internal List<Component> componentes = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Escena.objetos.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active; } }
		public void SetActive(bool valor) { active = valor; }
		public void SetActiveRecursively(bool valor) { active = valor; }

		/// <summary>
		/// Unity runs Awake during AddComponent on an active object; here it waits for the next
		/// Escena.Avanzar.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			componentes.Add(c);
			return c;
		}

		public Component GetComponent(Type tipo)
		{
			return componentes.Find(c => tipo.IsInstanceOfType(c));
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public GameObject gameObject { get { return this; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public bool CompareTag(string otro)
		{
			return tag == otro;
		}

		public static GameObject Find(string nombre)
		{
			return Escena.objetos.Find(o => o.active && o.name == nombre);
		}

		/// <summary>
		/// Unlike Unity's default, no error is raised when no behaviour has the method.
		/// </summary>
		public void SendMessage(string metodo, object valor)
		{
			foreach (Component c in componentes.ToArray())
				if (c is MonoBehaviour m)
					Escena.Llamar(m, metodo, valor);
		}
	}
}
