/*
 * Shows one status icon in the status panel. SetStatus loads its texture and builds a colored
 * tooltip, and SetPos places it. Pointer enter and exit show or hide that tooltip through the
 * shared scr_tooltip instance.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.EventSystems;

public class scrStatusObj : MonoBehaviour, IPointerExitHandler, IPointerEnterHandler
{
    public RawImage icon;
    private string tooltip = "";

    public void SetStatus(string statusName, string statusText, string iconPath, string type)
    {
        SetTexture(iconPath);
        // This appends rather than replaces, so calling SetStatus twice on one object stacks both
        // texts in its tooltip.
        tooltip += colTitle(type, statusName) + statusText;
    }

    private void SetTexture(string pathTex)
    {
        // If the resource is missing or is not a Texture, the icon keeps its current texture.
        Texture t = Resources.Load(pathTex) as Texture;
        if (t != null)
        {
            icon.texture = t;
        }
    }

    /// <summary>
    /// "buff" and "ability" get their own colors, and any other type, including null, falls to the
    /// default color.
    /// </summary>
    private string colTitle(string type, string title)
    {
        string output = "";
        switch (type)
        {
            case "buff":
                output += "<color=#ff3936>";
                break;
            case "ability":
                output += "<color=#63c3ff>";
                break;
            default:
                output += "<color=#4294ff>";
                break;
        }

        output += title;
        output += "</color>\n";

        return output;
    }

    public void SetPos(float x, float y)
    {
        this.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(x,y);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        scr_tooltip.ShowTooltip_static(tooltip);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        scr_tooltip.HideTooltip_static();
    }

}
