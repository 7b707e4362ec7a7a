// Stand-in for UnityEngine.Physics: only the ray along +z that a touch casts, against boxes of
// position ± localScale / 2 in x and y.
using System;

namespace UnityEngine
{
	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			float cercano = distance;
			foreach (GameObject o in Escena.objetos)
			{
				Vector3 p = o.transform.position, medio = o.transform.localScale / 2;
				float z = p.z - ray.origin.z;
				if (o.active && o.collider && z >= 0 && z <= cercano
					&& Math.Abs(p.x - ray.origin.x) <= medio.x && Math.Abs(p.y - ray.origin.y) <= medio.y)
				{
					cercano = z;
					hit.collider = o.collider;
				}
			}
			return hit.collider != null;
		}
	}
}
