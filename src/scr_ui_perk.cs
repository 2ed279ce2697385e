/*
 * Runs one perk choice card. setPerk fills in its title, tooltip and icon and stores which perk it
 * grants. clickButton runs that perk, creates the artifact named by perkInternalName and clears
 * the perk list through the Gamecontroller on controller. Start fills the first 19 slots of a
 * 50-slot delegate table, mapping ids 0 to 18 to perk effects. Several effects raise a static
 * Gamecontroller stat and also apply the same change at once to matching towers already in
 * listActiveTowers.
 */
using UnityEngine.UI;
using TMPro;
using UnityEngine;

public class scr_ui_perk : MonoBehaviour
{
    private delegate void perkFunction();

    /// <summary>
    /// perk_id indexes this table. Slots 19 to 49 stay null, so setPerk must be given an id from 0
    /// to 18, or clickButton throws when it invokes the slot.
    /// </summary>
    private perkFunction[] delegatePerks = new perkFunction[50];

    // UI::
    [SerializeField] private TextMeshProUGUI txt_title;
    [SerializeField] private TextMeshProUGUI txt_tooltip;
    public GameObject icon_object;

    // Perk-Code:
    private int perk_id = 0;
    public GameObject controller; // <--- Fetch Gamecontroller Stuff


    // Artifact-System
    public string perkInternalName;
    /// <summary>
    /// Only perk_motherload reads this, passing it to the controller's perkTileEffect.
    /// </summary>
    public GameObject perkMotherTile;






    // functions ::

    static void perk_medic()
    {
        Gamecontroller.playerLives += 5;
    }

    static void perk_emergencySupplies()
    {
        Gamecontroller.playerFood += 5;
    }

    static void perk_forestry()
    {
        Gamecontroller.stat_LumberIncome += 1;
    }

    static void perk_diamond()
    {
        Gamecontroller.GainResource(200, "gold");
    }

    static void perk_discovery()
    {
        Gamecontroller.playerResearch += 1;
    }

    static void perk_forestGuide()
    {
        // The lumber mill's gold and lumber costs are set outright to 10 and 5, not reduced, so
        // picking this perk again gives the same prices.
        Gamecontroller.SetBuildCost("lumberMill", "_goldCost", 10);
        Gamecontroller.SetBuildCost("lumberMill", "_lumberCost", 5);
    }

    static void perk_goldenArrow()
    {
        Gamecontroller.SetBuildCost("archerTower", "_foodCost", 0);
    }

    /// <summary>
    /// Raises the stored armor pierce bonus by 2 and adds 2 to each built tower whose
    /// class_structure has hasStats set. Towers without stats are skipped.
    /// </summary>
    public void perk_armorPierce()
    {
        Gamecontroller.stat_apBonus += 2;
        foreach (GameObject tow in Gamecontroller.listActiveTowers)
        {
            if (tow.GetComponent<class_structure>().hasStats == true)
            {
                tow.GetComponent<class_parentTower>().stat_armorPierce += 2;
            }
        }
    }

    public void perk_Ballistics()
    {
        // Raises the stored range bonus by 5 and adds 5 to attack_range on each built tower with
        // stats.
        Gamecontroller.stat_rangeBonus += 5;
        foreach (GameObject tow in Gamecontroller.listActiveTowers)
        {
            if (tow.GetComponent<class_structure>().hasStats == true)
            {
                tow.GetComponent<class_parentTower>().attack_range += 5;
            }
        }
    }

    public void perk_EpicMiner()
    {
        Gamecontroller.gemChanceEpic += 20f;
    }

    /// <summary>
    /// Raises the farm bonus by 2, and each farm already built grants 2 food at once. For example,
    /// with three farms, GainResource runs three times for 6 food in total.
    /// </summary>
    public void perk_CropRotation()
    {
        Gamecontroller.stat_farmBonus += 2;
        foreach (GameObject tow in Gamecontroller.listActiveTowers)
        {
            if (tow.GetComponent<class_structure>().towerType == "farm")
            {
                Gamecontroller.GainResource(2, "food");
            }
        }
    }

    public void perk_FoodScience()
    {
        Gamecontroller.stat_farmBonus += 1;
        // This sets the value to 16 rather than adding to it, so picking the perk again leaves it
        // at 16 while stat_farmBonus still rises. Each built farm immediately yields 1 food and 16
        // science.
        Gamecontroller.stat_farmScience = 16;
        foreach (GameObject tow in Gamecontroller.listActiveTowers)
        {
            if (tow.GetComponent<class_structure>().towerType == "farm")
            {
                Gamecontroller.GainResource(1, "food");
                Gamecontroller.GainScience(16f);
            }
        }
    }

    public void perk_bundlePlanks()
    {
        Gamecontroller.GainResource(75, "lumber");
    }

    public void perk_orbScience()
    {
        Gamecontroller.stat_alchScience += 3;
    }

    public void perk_motherload()
    {
        // Passes the stored perkMotherTile and the value 12 to the controller's perkTileEffect,
        // where the effect itself is applied.
        controller.GetComponent<Gamecontroller>().perkTileEffect(perkMotherTile, 12);
    }

    public void perk_mythrilPickaxe()
    {
        Gamecontroller.stat_GPmineBonus += 1;
    }

    /// <summary>
    /// Adds 0.20 to the stored hill damage bonus and to modDmgMulti of each built tower with stats
    /// that is on a hill. For example, a multiplier of 1.0 becomes 1.2.
    /// </summary>
    public void perk_KingOfTheHill()
    {
        Gamecontroller.stat_hillBonusDmg += 0.20f;
        foreach (GameObject tow in Gamecontroller.listActiveTowers)
        {
            if (tow.GetComponent<class_structure>().hasStats == true && tow.GetComponent<class_parentTower>().isOnHill() == true)
            {
                tow.GetComponent<class_parentTower>().modDmgMulti += 0.20f;
            }
        }
    }

    public void perk_rainOfChaos()
    {
        Gamecontroller.stat_mortarAsBonus += 0.25f;
        foreach (GameObject tow in Gamecontroller.listActiveTowers)
        {
            // Only towers whose towerType is exactly "mortar" receive the 0.25 attack speed
            // modifier.
            if (tow.GetComponent<class_structure>().towerType == "mortar")
            {
                tow.GetComponent<class_parentTower>().mod_as += 0.25f;
            }
        }
    }

    /// <summary>
    /// Each farm already built immediately grants 1 food and 30 gold. For example, two farms give 2
    /// food and 60 gold.
    /// </summary>
    public void perk_zavacado()
    {
        Gamecontroller.stat_farmBonus ++;
        Gamecontroller.stat_farmGold += 30;
        foreach (GameObject tow in Gamecontroller.listActiveTowers)
        {
            if (tow.GetComponent<class_structure>().towerType == "farm")
            {
                Gamecontroller.GainResource(1, "food");
                Gamecontroller.GainResource(30, "gold");
            }
        }
    }
    // ABOVE: Functions

    // a) Setting up the functions
    public void Start()
    {
        // setPerk ids index this array directly, so each effect must keep its slot. Until Start
        // runs, every slot is null.
        delegatePerks[0] = perk_medic;
        delegatePerks[1] = perk_emergencySupplies;
        delegatePerks[2] = perk_forestry;
        delegatePerks[3] = perk_diamond;
        delegatePerks[4] = perk_discovery;
        delegatePerks[5] = perk_forestGuide;
        delegatePerks[6] = perk_goldenArrow;
        delegatePerks[7] = perk_armorPierce;
        delegatePerks[8] = perk_Ballistics;
        delegatePerks[9] = perk_EpicMiner;
        delegatePerks[10] = perk_CropRotation;
        delegatePerks[11] = perk_FoodScience;
        delegatePerks[12] = perk_bundlePlanks;
        delegatePerks[13] = perk_orbScience;
        delegatePerks[14] = perk_motherload;
        delegatePerks[15] = perk_mythrilPickaxe;
        delegatePerks[16] = perk_KingOfTheHill;
        delegatePerks[17] = perk_rainOfChaos;
        delegatePerks[18] = perk_zavacado;


    }

    // AUFRUF:
    public void setPerk(int tPerkID,string tooltip, string title,string image_path)
    {

        txt_title.text = title;
        txt_tooltip.text = tooltip;
        // Loads the image by resource path and wraps the whole texture in a sprite pivoted at its
        // center. The path must resolve to a Texture2D, because imgtex.width is read with no null
        // check.
        Texture2D imgtex = Resources.Load(image_path) as Texture2D;
        Sprite spriteImage = Sprite.Create(imgtex, new Rect(0.0f, 0.0f, imgtex.width, imgtex.height), new Vector2(0.5f, 0.5f));
        icon_object.GetComponent<Image>().sprite = spriteImage;
        perk_id = tPerkID;
    }

    //------------------

    public void setPosition(float xpos, float ypos)
    {
        this.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(xpos,ypos);
    }

    // BUTTON CODE::
    public void clickButton()
    {
        // The effect chosen by perk_id runs first. The artifact is then recorded by
        // perkInternalName, and the offered perks are cleared through the controller's
        // Gamecontroller component.
        delegatePerks[perk_id]();
        controller.GetComponent<Gamecontroller>().perkCreateArtefact(perkInternalName); // Artifact System
        controller.GetComponent<Gamecontroller>().perkClearList();

    }

}
