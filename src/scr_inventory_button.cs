/*
 * Holds one inventory slot: a gem key, where "none" means empty, and the image that shows it.
 * setPos must run before a gem is shown, because the icon and tooltip lookups go through the
 * controller it stores. A click hands the gem to the selected tower and empties the slot only if
 * equipGem returns true. Hovering shows the gem's tooltip.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public class scr_inventory_button : MonoBehaviour
{

    public Sprite spr_base;
    public Image img;

    public GameObject holder;

    GameObject controller;

    public string key = "none";

    public void clickBtn() {
        // This script calls gem add imediately
        if (key != "none") {
            // Acts only while a tile is selected, and the tower is the structure on that tile,
            // which may be null.
            if (Gamecontroller.has_Selected) {
                // This checks if we click on a tower
                Debug.Log("Clicked registered on gem");

                GameObject tower = Gamecontroller.selected_tile.GetComponent<PlanScr>().structure;
                if (tower != null) {
                    // Check if we are selecting the tower
                    if (tower.GetComponent<class_structure>().hasSelect && tower.GetComponent<class_structure>().hasStats) {
                        Debug.Log("Registered that the structure has a select");
                        // Equip the tower
                        if (tower.GetComponent<class_parentTower>().equipGem(key)) {
                            // The slot is cleared only if the tower accepted the gem, so a refused
                            // gem stays in the inventory.
                            key = "none";
                            graphicUpdate();
                        }

                    }
                }
            }
        }
    }

    public void updateGem(string gem) {
        key = gem;
        graphicUpdate();
    }

    void graphicUpdate() {
        if (key != "none") {
            Debug.Log("Key = " + key);
            string path = controller.GetComponent<dataBaseGems>().GetIcon(key);
            Texture2D tex = Resources.Load(path) as Texture2D;
            Debug.Log("Path variable: " + path);
            // Builds a sprite that covers the whole loaded texture, with its pivot at the centre.
            Sprite sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
            img.sprite = sprite;
        } else {
            // Reset to default
            img.sprite = spr_base;
        }
    }

    public void setPos(Vector2 anchPos, GameObject contr) {
        holder.GetComponent<RectTransform>().anchoredPosition = anchPos;
        controller = contr;
    }

    // Below is for mouse hovers
    public void mEnter() {
        if (key != "none") {
            scr_tooltip.ShowTooltip_static(controller.GetComponent<dataBaseGems>().GetTooltip(key));
        }
    }
    public void mExit() {
        scr_tooltip.HideTooltip_static();
    }
}
