/*
 * On click, calls youLose on the Gamecontroller attached to controller.
 */
using UnityEngine;

public class scr_restartFun : MonoBehaviour
{
	public GameObject controller;

	public void ClickButton()
	{
		controller.GetComponent<Gamecontroller>().youLose();
	}
}
