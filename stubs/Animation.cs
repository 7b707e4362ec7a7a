// Stand-in for UnityEngine.Animation: keeps and tells the clip the game plays; nothing moves.
namespace UnityEngine
{
	public class Animation : Component
	{
		public string clipActual;

		public void Play(string clip)
		{
			clipActual = clip;
			Escena.Anotar("Animation " + clip);
		}

		public void CrossFade(string clip)
		{
			Play(clip);
		}

		public bool IsPlaying(string clip)
		{
			return clipActual == clip;
		}
	}
}
