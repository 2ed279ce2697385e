/*
 * Forwards pointer enter and exit events from this graphic to the scr_inventory_button on
 * scriptHolder, so hovering shows or hides that slot's tooltip.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class scr_buttonInventory_graphic : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public GameObject scriptHolder;

    public void OnPointerEnter(PointerEventData eventData) {
        scriptHolder.GetComponent<scr_inventory_button>().mEnter();
    }
    public void OnPointerExit(PointerEventData eventData) {
        scriptHolder.GetComponent<scr_inventory_button>().mExit();
    }
}
