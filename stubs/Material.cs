// Stand-in for UnityEngine.Material.
namespace UnityEngine
{
	public class Material : Object
	{
		public Texture mainTexture;
		public Color color = Color.white;
	}
}
