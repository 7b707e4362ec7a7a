// Stand-in for UnityEngine.ContactPoint: the side of a contact.
namespace UnityEngine
{
	public struct ContactPoint
	{
		public Vector3 normal;
	}
}
