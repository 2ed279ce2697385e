/*
 * Shows the next-wave button and its image only while the spawner allows spawning, checked every
 * frame, and shows a fixed tooltip while the pointer is over it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class scr_NewWave : MonoBehaviour, IPointerExitHandler, IPointerEnterHandler
{
	public Button newBtn;

	public Image newImage;

	public GameObject spawner;

	private void Update()
	{
		if (spawner.GetComponent<SpawnerController>().can_spawn)
		{
			// Only the components are toggled, not the GameObject, so this Update keeps running
			// and can show them again.
			newBtn.enabled = true;
			newImage.enabled = true;
		}
		else
		{
			newBtn.enabled = false;
			newImage.enabled = false;
		}
	}

	public void OnPointerEnter(PointerEventData eventData)
	{
		scr_tooltip.ShowTooltip_static("<color=red>Click or press space for next wave</color>");
	}

	public void OnPointerExit(PointerEventData eventData)
	{
		scr_tooltip.HideTooltip_static();
	}
}
