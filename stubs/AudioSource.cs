// Stand-in for UnityEngine.AudioSource: tells the host which clips play; nothing is heard.
namespace UnityEngine
{
	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool isPlaying;

		public void PlayOneShot(AudioClip sonido)
		{
			Escena.Anotar("PlayOneShot " + sonido.name);
		}

		public void Play()
		{
			isPlaying = true;
			Escena.Anotar("Play " + clip.name);
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}
}
