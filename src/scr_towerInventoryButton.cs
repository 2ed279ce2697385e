/*
 * Shows one gem on a tower's panel. SetKey loads the gem's icon through the controller that setPos
 * stores, and hovering shows or hides the gem's tooltip.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class scr_towerInventoryButton : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{

    public string key;
    public Image spr;
    public GameObject controller;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void SetKey(string tKey) {
        key = tKey;
        // A "none" key only stores the key and leaves the sprite as it was.
        if (key != "none") {
            Debug.Log("key =" + key);
            string path = controller.GetComponent<dataBaseGems>().GetIcon(key);
            Debug.Log("string path = " + path);
            Texture2D tex = Resources.Load(path) as Texture2D;
            Sprite sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
            spr.sprite = sprite;
        }
    }

    public void setPos(Vector2 anchPos, GameObject contr) {
        // Unlike the inventory slot, this moves the button's own RectTransform rather than a
        // separate holder.
        this.gameObject.GetComponent<RectTransform>().anchoredPosition = anchPos;
        controller = contr;
    }

    // Mouse over functionality
    public void OnPointerEnter(PointerEventData eventData) {
        if (key != "none") {
            scr_tooltip.ShowTooltip_static(controller.GetComponent<dataBaseGems>().GetTooltip(key));
        }
    }
    public void OnPointerExit(PointerEventData eventData) {
        scr_tooltip.HideTooltip_static();
    }
}
