/*
 * Lumber building: on placement it bumps the lumbermill counter, raises the next lumbermill's gold
 * cost by 5, clears the eight cells around it whose tile ID is 3 for 5 lumber each, and installs
 * income as its end-of-round action. Each round, income pays stat_LumberIncome, multiplied by 1.5
 * next to a tidalIndustry tower and truncated to an int, and writes that figure into the status
 * tooltip. chopWood replaces each cleared cell with the plain plan prefab.
 */
using UnityEngine;

public class scr_building_lumbermill : class_structure
{

	public GameObject sfx_income;
	public GameObject text;
	
	public GameObject sfx_chop;
	protected Status tool;

    void Start() {
    	achievementUpdate("AP_BuiltLumbermill", 1);
    	endOfRound = income;
        
	    Gamecontroller.IncreaseBuildCost("lumberMill", "_goldCost",  5);
	    transform.rotation = Quaternion.Euler(0, 90, 0);

	    int readyLumber = 0;
        // The grid position comes from the plan tile under the building; chopWood takes (y, x),
        // while GetTileID and array_Tiles take (x, y).
        int ogX = groundPlan.GetComponent<class_plan>().gridPosX;
        int ogY = groundPlan.GetComponent<class_plan>().gridPosY;
        
        // spin around-ish
        readyLumber += chopWood(ogY -1 , ogX);
        readyLumber += chopWood(ogY + 1, ogX);
        readyLumber += chopWood(ogY -1, ogX -1);
        readyLumber += chopWood(ogY -1, ogX + 1);
        readyLumber += chopWood(ogY + 1, ogX -1);
        readyLumber += chopWood(ogY + 1, ogX +1);
        readyLumber += chopWood(ogY, ogX + 1);
        readyLumber += chopWood(ogY, ogX -1);
        
        
	    // Example: two neighbouring cells with tile ID 3 yield 10 lumber at once; with none, no
	    // gain call is made.
	    if (readyLumber > 0) {
		    Gamecontroller.GainResource(readyLumber, "lumber");
	    }

        hasSelect = true;
        // The status entry is created after the chops; income refreshes its tooltip with the
        // actual amount.
        tool = new Status("Lumber Income", "ability", "Generates lumber each round", "statusIcons/lumberStatus");
        listStatus.Add(tool);
    }

    public void income() {
    	float amount_float = Gamecontroller.stat_LumberIncome;
    	if (CheckAdjacentTower("tidalIndustry")) {
    		amount_float *= 1.5f;
    	}
    	// The cast truncates: an income of 5 next to tidalIndustry becomes 7.5 and is paid as 7.
    	int amount = (int) amount_float;
    	if (tool != null) {
    		tool.updateTooltip("Generates "+ amount + " lumber each round");
    	}
    	Gamecontroller.GainResource(amount, "lumber");
    	incomeSFX(amount);
    }

    public void incomeSFX(int amount) {
        Instantiate(sfx_income, new Vector3(this.gameObject.transform.position.x, 5,
            this.gameObject.transform.position.z), Quaternion.identity);
        GameObject spawnedfloater = Instantiate(text, new Vector3(this.gameObject.transform.position.x, 7,
            this.gameObject.transform.position.z), Quaternion.identity);
        spawnedfloater.GetComponent<scr_FloatText>().update_text("+"+amount);
    }
    
    /// <summary>
    /// Returns 5 and clears the cell when its tile ID is 3, otherwise 0. The tile is read before
    /// ReplaceTile so the chop effect spawns at height 1 over the old tile.
    /// </summary>
    int chopWood(int ypos, int xpos) {
	    int output = 0;
	    if (gmController.GetComponent<Gamecontroller>().GetTileID(xpos, ypos) == 3) {
		    output += 5;
		    GameObject auxTile;
		    auxTile = gmController.GetComponent<Gamecontroller>().array_Tiles[xpos, ypos];
		    
		    Instantiate(sfx_chop, new Vector3(auxTile.gameObject.transform.position.x, 1,
				    auxTile.gameObject.transform.position.z), Quaternion.identity);
		    gmController.GetComponent<Gamecontroller>().ReplaceTile(xpos, ypos, gmController.GetComponent<Gamecontroller>().prefabPlan);
	    }
	    return output;
    }
}
