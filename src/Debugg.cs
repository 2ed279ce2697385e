/*
 * Turns on the emission of the ParticleSystem on the same object when it starts.
 */
using UnityEngine;
using Random = UnityEngine.Random;

public class Debugg : MonoBehaviour
{
	private void Start()
	{
		ParticleSystem.EmissionModule emission = GetComponent<ParticleSystem>().emission;
		emission.enabled = true;
	}
}
