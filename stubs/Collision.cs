// Stand-in for UnityEngine.Collision: a contact the host sends with SendMessage("OnCollisionEnter", ...).
namespace UnityEngine
{
	public class Collision
	{
		public Collider collider;
		public ContactPoint[] contacts;

		public Collision(Collider collider, Vector3 normal)
		{
			this.collider = collider;
			contacts = new ContactPoint[] { new ContactPoint { normal = normal } };
		}

		public Transform transform { get { return collider.transform; } }
		public GameObject gameObject { get { return collider.gameObject; } }
	}
}
