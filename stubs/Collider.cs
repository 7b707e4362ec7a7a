// Stand-in for UnityEngine.Collider: marks an object that touches and can be hit by a ray.
namespace UnityEngine
{
	public class Collider : Component
	{
	}
}
