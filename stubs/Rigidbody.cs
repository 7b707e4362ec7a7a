// Stand-in for UnityEngine.Rigidbody: its velocity and gravity as the game sets them; no physics runs.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
	}
}
