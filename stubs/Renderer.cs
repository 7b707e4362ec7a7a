// Stand-in for UnityEngine.Renderer: holds the material the game sets; nothing is drawn.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public Material material = new Material();
	}
}
