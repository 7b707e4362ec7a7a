// Stand-in for UnityEngine.Texture: a named blank image.
namespace UnityEngine
{
	public class Texture : Object
	{
	}
}
