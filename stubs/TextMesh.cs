// Stand-in for UnityEngine.TextMesh: the text shown.
namespace UnityEngine
{
	public class TextMesh : Component
	{
		public string text = "";
	}
}
