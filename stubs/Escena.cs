// Stand-in for the Unity engine's running scene: the objects in it, the frame loop that calls the game's
// behaviours (Awake, OnEnable, Start, Update), and a record of what the game asked of the host.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Escena
	{
		public static List<GameObject> objetos = new List<GameObject>();
		public static List<GameObject> conservados = new List<GameObject>();
		public static List<string> registro = new List<string>();

		public static void Anotar(string linea)
		{
			registro.Add(linea);
			Console.WriteLine(linea);
		}

		/// <summary>
		/// Only Awake, OnEnable, Start and Update run here; Unity also calls FixedUpdate and
		/// LateUpdate and steps physics.
		/// </summary>
		public static void Avanzar(float tiempo)
		{
			Time.deltaTime = tiempo * Time.timeScale;
			List<MonoBehaviour> nuevos = new List<MonoBehaviour>();
			foreach (MonoBehaviour m in Comportamientos())
				if (!m.despierto)
					nuevos.Add(m);
			foreach (MonoBehaviour m in nuevos)
			{
				m.despierto = true;
				Llamar(m, "Awake", null);
			}
			// Unlike Unity, OnEnable is sent only in a behaviour's first frame; enabling it again
			// later sends nothing.
			foreach (MonoBehaviour m in nuevos)
				if (m.enabled)
					Llamar(m, "OnEnable", null);
			foreach (MonoBehaviour m in Comportamientos())
				if (m.despierto && !m.iniciado && Vivo(m))
				{
					m.iniciado = true;
					Llamar(m, "Start", null);
				}
			foreach (MonoBehaviour m in Comportamientos())
				if (m.iniciado && Vivo(m))
					Llamar(m, "Update", null);
		}

		/// <summary>
		/// Unity also sends OnDestroy; this stub sends only OnDisable.
		/// </summary>
		public static void Quitar(GameObject o)
		{
			objetos.Remove(o);
			conservados.Remove(o);
			o.destruido = true;
			foreach (Component c in o.componentes)
				if (c is MonoBehaviour m && m.despierto && m.enabled)
					Llamar(m, "OnDisable", null);
		}

		public static void Limpiar()
		{
			foreach (GameObject o in objetos.ToArray())
				Quitar(o);
			registro.Clear();
			Input.toques.Clear();
			Input.teclas.Clear();
			Time.timeScale = 1;
		}

		static List<MonoBehaviour> Comportamientos()
		{
			List<MonoBehaviour> lista = new List<MonoBehaviour>();
			foreach (GameObject o in objetos.ToArray())
				if (o.active)
					foreach (Component c in o.componentes)
						if (c is MonoBehaviour m)
							lista.Add(m);
			return lista;
		}

		static bool Vivo(MonoBehaviour m)
		{
			return m && m.enabled && m.gameObject && m.gameObject.active;
		}

		internal static void Llamar(MonoBehaviour m, string metodo, object valor)
		{
			MethodInfo info = m.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info == null)
				return;
			try
			{
				info.Invoke(m, info.GetParameters().Length == 0 ? null : new object[] { valor });
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}
}
