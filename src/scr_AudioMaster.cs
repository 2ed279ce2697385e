/*
 * Plays the sound at the given index of sfx through one AudioSource; an index outside the array
 * throws. Each new clip replaces the one playing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class scr_AudioMaster : MonoBehaviour
{
	public AudioClip[] sfx = new AudioClip[10];
	public AudioSource snd_source;

	public void sfx_PlayButton(int number)
	{
		snd_source.clip = sfx[number];
		snd_source.Play();
	}
}
