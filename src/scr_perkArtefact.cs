/*
 * UI perk icon. create stores the title and tooltip, loads the texture from Resources and places
 * the icon at the given anchored position. Hovering shows the shared static tooltip with the title
 * in green above the tooltip text, and leaving hides it. If it is hovered before create runs, it
 * shows "Null".
 */
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine;

public class scr_perkArtefact : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{

    private string tooltip = "Null";
    private string title = "Null";
    private RectTransform screen_position;

    public RawImage perkImg;

    public void create(string input_tooltip, string input_title, string image, int posX, int posY)
    {
        screen_position = this.gameObject.GetComponent<RectTransform>();

        //transfered from input
        tooltip = input_tooltip;
        title = input_title;

        //transfered from stored code
        perkImg.texture = Resources.Load(image) as Texture;
        screen_position.anchoredPosition = new Vector2(posX, posY);
    }


    public void OnPointerEnter(PointerEventData eventData)
    {
        scr_tooltip.ShowTooltip_static(("<color=#22f028>" + title + "</color>\n" + tooltip));
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        scr_tooltip.HideTooltip_static();
    }

}
