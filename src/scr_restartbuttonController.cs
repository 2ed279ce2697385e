/*
 * Shows a fixed green tooltip while the pointer is over this element and hides it on exit; newBtn
 * and newImage are only held as references.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class scr_restartbuttonController : MonoBehaviour, IPointerExitHandler, IPointerEnterHandler
{
	public Button newBtn;

	public Image newImage;

	public void OnPointerEnter(PointerEventData eventData)
	{
		scr_tooltip.ShowTooltip_static("<color=green>Click to go back to main menu</color>");
	}

	public void OnPointerExit(PointerEventData eventData)
	{
		scr_tooltip.HideTooltip_static();
	}
}
