/*
 * This structure pays gems and gold at each round end, based on the tiles around it. Start records
 * the build, raises the mine's lumber cost by 30, stores the expected yield in recStone and
 * recGold, adds a status entry and hooks MineEndOfRound into endOfRound. MineEndOfRound recounts
 * the current neighbours and applies a 1.5 multiplier when a tidalIndustry tower is adjacent. It
 * then grants both amounts and spawns floating text for each.
 */
using UnityEngine;

public class scr_mine : class_structure {

    private float gemChance =  5f;
    private float gemPoint = 2f;
    private int goldincome = 0;
    public int recStone = 0;
    public int recGold = 0;
    public GameObject text;

    void Start(){

        achievementUpdate("AP_BuiltMine",1);
        this.gameObject.GetComponent<Transform>().rotation = Quaternion.Euler(0,270,0);
        Gamecontroller.IncreaseBuildCost("mine","_lumberCost",30);
        // Type 2 neighbours raise the gem yield and type 4 neighbours raise the gold yield. Each
        // count covers the eight surrounding tiles.
        int count = GetAdjacencyCount(2);
        int goldboost = GetAdjacencyCount(4);
        // Having any gold neighbour adds one extra count. For example, 2 neighbours with
        // goldMineGold 5 gives (2+1)*5 = 15 gold.
        if(goldboost > 0){
            goldboost ++;
        }
        gemPoint = 2f;
        goldboost = goldboost * Gamecontroller.goldMineGold;
        // With no type 2 neighbour, gems stay at 2. With 3 neighbours and stat_GPmineBonus 0, the
        // total is 2 + 2 + 3*2 = 10.
        if(count > 0){
            count = count * (2+Gamecontroller.stat_GPmineBonus);
            gemPoint += 2f;
            gemPoint += count;
        }
        recStone = (int)gemPoint;
        recGold = goldboost;
        listStatus.Add(new Status("Mining","ability","Gain gems and gold","statusIcons/statusMine","mine",this.gameObject));
        hasSelect = true;

        // setup round listeners
        endOfRound = new genericScript (MineEndOfRound);
		
	}
        public void MineEndOfRound(){

        int count = GetAdjacencyCount(2);
        int goldboost = GetAdjacencyCount(4);
        bool bonus = CheckAdjacentTower("tidalIndustry");
        if(goldboost > 0){
            goldboost ++;
        }
        
        gemPoint = 2f;
        goldboost = goldboost * Gamecontroller.goldMineGold;
        if(count > 0){
            count = count *(2+Gamecontroller.stat_GPmineBonus);
            gemPoint += 2f;
            gemPoint += count;
        }

        // Gems are scaled as a float, but gold is truncated: 15 gold becomes 22.
        if(bonus){
            if(gemPoint > 0){
            gemPoint = gemPoint*1.5f;
            }
            if(goldboost > 0){
            goldboost = (int)(goldboost*1.5f); 
            }
        }
        Debug.Log("Bonus gold income" + goldincome.ToString());

        if(gemPoint>0){
        gmController.GetComponent<dataBaseGems>().GainGemPoints(gemPoint);
        GameObject floattext1 = Instantiate(text, new Vector3(this.transform.position.x+3f, this.transform.position.y+3f, this.transform.position.z), Quaternion.identity);
        floattext1.GetComponent<scr_FloatText>().update_textExt("+" + gemPoint.ToString(),"green");
        }
        recStone = (int)gemPoint;
        if(goldboost>0){
        Gamecontroller.GainResource(goldboost, "gold");
        GameObject floattext2 = Instantiate(text, new Vector3(this.transform.position.x-3f, this.transform.position.y+3f, this.transform.position.z), Quaternion.identity);
        floattext2.GetComponent<scr_FloatText>().update_textExt("+" + goldboost.ToString(),"yellow");
        recGold = goldboost;
        }
		
    
    }

    private bool Roll(float chance){

        bool result = false;

        if(chance > Random.Range(0,100)){
            result = true;
        }

        return result;

    }

    

}
