// Stand-in for UnityEngine.Component: a part of a GameObject, with the shortcuts to its other parts.
using System;

namespace UnityEngine
{
	public class Component : Object
	{
		/// <summary>
		/// A public field set by the host, unlike Unity's read-only gameObject property.
		/// </summary>
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public bool CompareTag(string otro) { return gameObject.CompareTag(otro); }
		public Component GetComponent(Type tipo) { return gameObject.GetComponent(tipo); }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Camera camera { get { return gameObject.camera; } }
		public Animation animation { get { return gameObject.animation; } }
		public Collider collider { get { return gameObject.collider; } }
		public AudioSource audio { get { return gameObject.audio; } }
	}
}
