// Stand-in for UnityEngine.RaycastHit: what a ray met.
namespace UnityEngine
{
	public struct RaycastHit
	{
		public Collider collider;
	}
}
