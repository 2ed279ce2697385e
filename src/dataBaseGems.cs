using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the catalogue of every gem by name and rarity and places the inventory slots. The effect
/// delegates are indexed by each gem's id, so every id must be below 50 and unique.
/// </summary>
public class dataBaseGems : MonoBehaviour
{
    // This script just saves the title, description, id, and image of all gems
    // and it does not store how many gems a player has. 
    public List<string> listNormal = new List<string>();
    public List<string> listRare = new List<string>();
    public List<string> listEpic = new List<string>();
    List<GameObject> listInventory = new List<GameObject>();
    public GameObject prefabButton;

    Hashtable table_gems = new Hashtable();

    public delegate void gemFunction(GameObject target);
    public gemFunction[] delegatePerks = new gemFunction[50];

    public int gemsEarned;
    public RectTransform ui_layer;

    // Determining the chance to gain a gem
    public float gemPoints;
    public float gemPointMax;
    public float gemPointIncrease;
    void Start()
    {
        // Setting up gem points
        gemPoints = 0;
        gemPointMax = 15;
        gemPointIncrease = 3;

        gemsEarned = 0;

        // This is to prefil each gem table
        AddNewGem("Ruby", "Grants +4 armor pierce", "common", 0, "Gems/gemRuby", gemRuby);
        AddNewGem("Jade", "Grants +10 range", "common", 1, "Gems/gemJade", gemJade);
        AddNewGem("Saphire", "Grants +2 damage", "common", 2, "Gems/gemSaphire", gemSaphire);
        AddNewGem("Emerald", "Grants +30% attack speed", "common", 3, "Gems/gemEmerald", gemEmerald);

        AddNewGem("Azmethyst", "Grants +70% attack speed", "epic", 4, "Gems/gemPurple", gemAzmethyst);
        AddNewGem("Tigerseye", "Grants +4 damage", "epic", 5, "Gems/gemTigerseye", gemTigersEye);

        AddNewGem("Brutal Gem", "Grants double damage, but slower attacks", "epic", 6, "Gems/gemBrutal", gemBrutal);

        // Rare
        AddNewGem("Thunder Gem", "Grants +6 armor pierce and 15% attack speed", "rare", 7, "Gems/gemThunder", gemThunder);
        AddNewGem("Pyro Gem", "For the first 15 seconds of each wave, gain +100% damage", "rare", 8, "Gems/gemPyro", gemPyro);
        AddNewGem("Azure Gem", "Gives +25 range but lowers attack speed by 15%.", "rare", 9, "Gems/gemAzure", gemAzure);

        GenerateButtons();

    }

    // Gem Functions
    public void gemRuby(GameObject target) {
        // Grants +4 AP
        target.GetComponent<class_parentTower>().stat_armorPierce += 4;
    }
    public void gemJade(GameObject target) {
        // Gives +10 Range
        target.GetComponent<class_parentTower>().attack_range += 10;
    }
    public void gemSaphire(GameObject target) {
        target.GetComponent<class_parentTower>().stat_dmg += 2;
    }
    public void gemEmerald(GameObject target) {
        target.GetComponent<class_parentTower>().mod_as += 0.30f;
    }

    public void gemAzmethyst(GameObject target) {
        // +70% AS
        target.GetComponent<class_parentTower>().mod_as += 0.70f;
    }
    public void gemTigersEye(GameObject target) {
        // +4 damage
        target.GetComponent<class_parentTower>().stat_dmg += 4;
    }
    public void gemBrutal(GameObject target) {
        // double damage
        target.GetComponent<class_parentTower>().modDmgMulti += 1;
        // Reduce as by 30%
        target.GetComponent<class_parentTower>().mod_as -= 0.30f;
    }

    public void gemThunder(GameObject target) {
        target.GetComponent<class_parentTower>().stat_armorPierce += 6;
        target.GetComponent<class_parentTower>().mod_as += 0.15f;
    }
    /// <summary>
    /// The effect is empty, so equipping it changes no tower stat.
    /// </summary>
    public void gemPyro(GameObject target) {
    }
    public void gemAzure(GameObject target) {
        // Increase the attack range by 25, but take away 15% attack speed.
        target.GetComponent<class_parentTower>().mod_as -= 0.15f;
        target.GetComponent<class_parentTower>().attack_range += 25;
    }



    // Setting up the inventory
    void GenerateButtons() {
        float xStart = 226;
        float yStart = -90;
        // Six slots are laid out three per row, 40 apart. The x value steps through 266, 306 and
        // 346, and reaching 386 wraps it back to 266 one row down.
        for (int i =0; i < 6; i++) {
            xStart += 40;
            // Set the ystart 
            if (xStart == 386) {
                xStart = 266;
                yStart -= 40;
            }
            GameObject newButton = Instantiate(prefabButton, ui_layer);
            // Set its position
            newButton.GetComponentInChildren<scr_inventory_button>().setPos(new Vector2(xStart, yStart), this.gameObject);
            // Save it in a list
            listInventory.Add(newButton);
        }
    }

    void AddNewGem(string gemName, string gemDesc, string gemRarity, int gemId, string gemImage, gemFunction gemScr) {
        // Build the string
        // Color /  Gem Name / GemDesc
        string table_title = gemName;

        string gemString = "<color=";
        if (gemRarity == "common") {
            gemString += "#0dff72>";
        }
        if (gemRarity == "rare") {
            gemString += "#1fcaff>";
        }
        if (gemRarity == "epic") {
            gemString += "#ef75ff>";
        }
        // A rarity other than common, rare or epic leaves the tag unclosed, and the gem is added
        // to no drop list.
        gemString = gemString + gemName + "</color>";

        // Hashtable.Add throws on a duplicate key, so two gems with the same name stop Start
        // partway through.
        table_gems.Add(table_title + "_title", gemString);
        table_gems.Add(table_title + "_desc", gemDesc);
        table_gems.Add(table_title + "_id", gemId);
        table_gems.Add(table_title + "_image", gemImage);

        if (gemRarity == "common") {
            listNormal.Add(gemName);
        }
        if (gemRarity == "rare") {
            listRare.Add(gemName);
        }
        if (gemRarity == "epic") {
            listEpic.Add(gemName);
        }

        // Delegate function for gem effect
        delegatePerks[gemId] = gemScr;
    }

    public void CallGemEffect(string gemKey, GameObject target) {
        if (gemKey != "none") {
            // The key must be a registered gem name. An unknown name gives a null lookup, and the
            // cast to int then throws.
            delegatePerks[(int)table_gems[gemKey + "_id"]](target);
        }
    }

    // Gaining a gem
    public void GainGem(string gem) {
        // Go through each button in the inventory list
        foreach (GameObject button in listInventory) {
            // Check if the button is currently empty, ie its key == "none"
            if (button.GetComponentInChildren<scr_inventory_button>().key == "none") {
                // It is empty, so we will update the graphic to show
                // the new gem.
                button.GetComponentInChildren<scr_inventory_button>().updateGem(gem);
                // The count only goes up when a free slot exists. With all six slots full, the gem
                // is dropped and nothing is counted.
                gemsEarned += 1;
                break;
            }
        }
    }

    public string GetTooltip(string key) {
        string temp = "";
        temp = temp + (string)table_gems[key + "_title"] + "\n" + (string)table_gems[key + "_desc"];
        return temp;
    }

    public string GetIcon(string key) {
        return (string)table_gems[key + "_image"];
    }

    public void GetRandomGem() {
        string tempKey;

        // Gives an epic gem
        if (roll(Gamecontroller.gemChanceEpic)) {
            tempKey = listGenRandom(listEpic);
        } else if (roll(Gamecontroller.gemChanceRare)) {
            tempKey = listGenRandom(listRare);
        } else {
            tempKey = listGenRandom(listNormal);
        }

        GainGem(tempKey);
    }

    string listGenRandom(List<string> templist) {
        string newKey = "";
        // With an empty list, Random.Range(0, 0) returns 0 and indexing it throws, so every rarity
        // tier needs at least one gem.
        if (templist.Count == 1) {
            newKey = templist[0];
        } else {
            newKey = templist[Random.Range(0, templist.Count)];
        }
        return newKey;

    }
    bool roll(float chance) {
        bool temp = false;
        // Random.Range with ints excludes 100, so it returns 0 to 99. A chance of 30 therefore
        // succeeds for rolls 0 to 29, which is 30 percent, and a chance of 100 or more always
        // succeeds.
        if (chance > Random.Range(0, 100)) {
            temp = true;
        }
        return temp;
    }

    public void GainGemPoints(float gp) {
        gemPoints += gp;
        // Only one gem is granted per call, even if gp exceeds several thresholds. The remainder
        // is checked on the next call.
        if (gemPoints >= gemPointMax) {
            // Succeeding the test, so we will recalculate the next gambit
            GetRandomGem();
            // The surplus carries over instead of being cleared. With 17 points against a max of
            // 15, two points remain and the next max is 18.
            gemPoints -= gemPointMax;
            gemPointMax += gemPointIncrease;
            // The step grows 3, 4 and so on up to 9 and then stays there, so later thresholds rise
            // by 9 each time.
            if (gemPointIncrease < 9) {
                gemPointIncrease += 1;
            }

        }
    }
}
