/*
 * Runs the single shared tooltip panel. Awake stores the instance and hides the panel, the static
 * show and hide calls go through that instance, and SetText resizes the background to fit the
 * text. While active, Update places the panel 20 units above the cursor and pulls it back inside
 * the canvas's right and top edges. The static calls need Awake to have run first, because
 * Instance is set there.
 */
using UnityEngine;
using TMPro;

public class scr_tooltip : MonoBehaviour
{
    [SerializeField]
    private RectTransform CanvasRectTransform;
    private RectTransform backgroundRectTransform;

    private TextMeshProUGUI TextMesh;
    private RectTransform MainRect;
    // Statische Referenz auf das Tooltip Objekt
    public static scr_tooltip Instance { get; private set; }

    private void Awake()
    {
        Instance = this;
        // Both children are found by exact name, so renaming either one in the hierarchy breaks
        // these lookups.
        backgroundRectTransform = transform.Find("ToolTipBackground").GetComponent<RectTransform>();
        TextMesh = transform.Find("tooltip_Text").GetComponent<TextMeshProUGUI>();
        HideTooltip();
        MainRect = transform.GetComponent<RectTransform>();

    }

    // wichtig um die Grösse des Hintergrunds anzupassen
    private void SetText(string tooltip_text)
    {
        TextMesh.SetText(tooltip_text);
        // The mesh is rebuilt here so that GetRenderedValues measures the new text and not the
        // previous one.
        TextMesh.ForceMeshUpdate();

        Vector2 textsize = TextMesh.GetRenderedValues(false);

        // 8 ist welches padding es hat
        Vector2 paddingSize = new Vector2(16, 16);

        // The added 16 on each axis leaves 8 units on every side of the text.
        backgroundRectTransform.sizeDelta = textsize + paddingSize;
    }

    void Update()
    {
        // Dividing by the canvas scale turns screen pixels into canvas units. For example, a mouse
        // x of 800 on a canvas scaled by 2 gives 400.
        Vector2 anchoredPosition = Input.mousePosition / CanvasRectTransform.localScale.x;
        anchoredPosition = anchoredPosition + new Vector2(0, 20f);

        // If Tooltip goes off screen to the right, move to the left
        if (anchoredPosition.x + backgroundRectTransform.rect.width > CanvasRectTransform.rect.width)
        {
            anchoredPosition.x = CanvasRectTransform.rect.width - backgroundRectTransform.rect.width;
        }

        // If Tooltip goes off screen to the top, move down
        if (anchoredPosition.y + backgroundRectTransform.rect.height > CanvasRectTransform.rect.height)
        {
            anchoredPosition.y = CanvasRectTransform.rect.height - backgroundRectTransform.rect.height;
        }


        MainRect.anchoredPosition = anchoredPosition;

    }


    private void ShowTooltip(string showtext)
    {
        gameObject.SetActive(true);
        // Moving the panel to the last sibling draws it above the other children of the same
        // parent.
        MainRect.SetAsLastSibling();
        SetText(showtext);

    }

    public static void ShowTooltip_static(string static_text)
    {
        Debug.Log("Registered Static");
        Instance.ShowTooltip(static_text);
    }

    private void HideTooltip()
    {
        gameObject.SetActive(false);
    }

    public static void HideTooltip_static()
    {
        Instance.HideTooltip();
    }
}
