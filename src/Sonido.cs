/*
 * Plays clips by index: Reproducir as a one-shot, ReproducirMusica as the source's clip, which
 * PararMusicaDeFondo stops.
 */
using UnityEngine;

public class Sonido : MonoBehaviour {
	public AudioClip[] sonidos;

	public void Reproducir(int i)
	{
		audio.PlayOneShot(sonidos[i]);
	}
	public void ReproducirMusica(int i)
	{
		audio.clip=sonidos[i];
		audio.Play();
	}
	public void PararMusicaDeFondo()
	{
		audio.Stop();
	}
}
