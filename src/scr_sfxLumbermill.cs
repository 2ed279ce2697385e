/*
 * Short-lived effect object that destroys itself 5 seconds after it starts.
 */
using UnityEngine;

public class scr_sfxLumbermill : MonoBehaviour
{
	
	void Start()
	{
		Destroy(this.gameObject, 5);
	}
}
