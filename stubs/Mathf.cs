// Stand-in for UnityEngine.Mathf.
namespace UnityEngine
{
	public static class Mathf
	{
		public const float Infinity = float.PositiveInfinity;
	}
}
