/*
 * Build tile behaviour: it highlights itself under the mouse, and on click either selects an empty
 * tile for building or, when a structure stands on it, shows that structure's upgrade buttons,
 * range circle and stats. Highlight changes happen only while gameState is 0 and nothing is
 * selected, so a selected tile keeps the mouse material until function_Deselect restores ogmat and
 * removes the range circle. Selection state lives in the Gamecontroller statics and the Controller
 * object.
 */
using UnityEngine;

public class PlanScr : class_plan
{
    public Material ogmat;
    public Material mousemat;
    public GameObject structure;

    
    public GameObject rangeIndicator;
    private GameObject instance_range;
    public GameObject rocks;
    
    public int HasBuilt;
    public bool isHill;

    // Local Effect
    bool selected;

    void OnMouseOver() {
        if (!Gamecontroller.has_Selected && Gamecontroller.gameState == 0) {
            this.gameObject.GetComponent<MeshRenderer>().material = mousemat;
        }
    }

    /// <summary>
    /// Ends a selection: restores the original material and destroys the range circle left by the
    /// last structure click, if one exists.
    /// </summary>
    public void function_Deselect() {
        this.gameObject.GetComponent<MeshRenderer>().material = ogmat;
        if (instance_range != null) {
            Destroy(instance_range);
        }
    }

    void OnMouseExit() {
        if (!Gamecontroller.has_Selected && Gamecontroller.gameState == 0) {
            this.gameObject.GetComponent<MeshRenderer>().material = ogmat;
        }
    }

    void OnMouseDown() {
        if (Gamecontroller.gameState == 0) {
            // check to make tiles with structures clickable and selectable
            if (HasBuilt == 0 && !Gamecontroller.has_Selected && Gamecontroller.clickDelay == 0) {
                // An empty tile (HasBuilt 0) is selected with mode 0; clicks are ignored while
                // clickDelay is nonzero or another selection is active.
                Controller.GetComponent<Gamecontroller>().Select_tile(this.gameObject, 0);
            } else if (structure != null && !Gamecontroller.has_Selected && structure.GetComponent<class_structure>().hasSelect && Gamecontroller.clickDelay == 0) {
                
                // The structure branch needs the structure's hasSelect flag; structures with
                // upgrades get their upgradeList turned into build buttons.
                if (structure.GetComponent<class_structure>().hasUpgrades) {
                    Controller.GetComponent<Gamecontroller>().GenerateBuildButtons(structure.GetComponent<class_structure>().upgradeList);
                }

                // show range 
                if (structure.GetComponent<class_structure>().indicateRange) {
                    Debug.Log("Calls Creation of Range");
                    // The circle sits at height 1 over the tile centre and is turned -90 on X to
                    // lie flat; its X and Y scale equal the tower range, so a range of 5 gives a 5
                    // by 5 circle.
                    Vector3 tip = new Vector3(transform.position.x, 1, transform.position.z);
                    instance_range = Instantiate(rangeIndicator, tip, Quaternion.Euler(-90, 0, 0));
                    // When indicateRange is set, the structure also needs a class_parentTower
                    // component, since getRange is called on it.
                    float range = structure.GetComponent<class_parentTower>().getRange();
                    instance_range.transform.localScale = new Vector3(range, range, 1);
                }

                // normal stuff
                Controller.GetComponent<Gamecontroller>().Select_tile(this.gameObject, 1);
                // Structures with hasStats use the full stats panel; all others use the civil
                // stats panel.
                if (structure.GetComponent<class_structure>().hasStats) {
                    Controller.GetComponent<Gamecontroller>().ui_ShowStats(structure);
                } else {
                    Controller.GetComponent<Gamecontroller>().ui_ShowStatsCivil(structure);
                } 
            }
        }

    }
}
