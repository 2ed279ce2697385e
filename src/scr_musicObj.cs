/*
 * Plays a music clip from a two-slot array on its AudioSource and passes a volume straight to that
 * source, which holds it within 0 to 1.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class scr_musicObj : MonoBehaviour
{
	public AudioClip[] sfx = new AudioClip[2];
	public AudioSource snd_source;

	public void music_PlayButton(int number)
	{
		snd_source.clip = sfx[number];
		snd_source.Play();
	}

	public void musicVolume(float volume)
	{
		snd_source.volume = volume;
	}
}
