/*
 * Starts the next wave either on a button click or while Space is held, in both cases only when
 * the spawner's can_spawn is true.
 */
using UnityEngine;

public class scr_newWave_controller : MonoBehaviour
{
	public GameObject spawner;

	public void ClickButton()
	{
		if (spawner.GetComponent<SpawnerController>().can_spawn)
		{
			spawner.GetComponent<SpawnerController>().NextWave();
		}
	}

	private void Update()
	{
		// The Space path also requires gameState 0; the click path does not check it.
		if (Input.GetKey(KeyCode.Space) && Gamecontroller.gameState == 0 && spawner.GetComponent<SpawnerController>().can_spawn)
		{
			spawner.GetComponent<SpawnerController>().NextWave();
		}
	}
}
