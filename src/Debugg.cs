using UnityEngine;
using Random = UnityEngine.Random;

public class Debugg : MonoBehaviour
{
	private void Start()
	{
		// Turns on emission at start, whatever the prefab has set.
		ParticleSystem.EmissionModule emission = ((Component)((Component)this).GetComponent<ParticleSystem>()).GetComponent<ParticleSystem>().emission;
		emission.enabled = true;
	}
}
