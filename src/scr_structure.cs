/*
 * class_structure is the base component for placed buildings: it holds upgrade options, status
 * icons, round hooks and grid-neighbour queries. This file also holds a homing projectile class.
 * setGM and setPlan must run before anything that touches gmController or groundPlan, such as
 * achievementUpdate in subclass Start methods or the adjacency helpers. Round logic is plugged in
 * by assigning endOfRound or startOfRound, which roundEnd and roundStart invoke only when set.
 * Adjacency helpers read the plan's grid position and query Gamecontroller for tile IDs and
 * instances.
 */
using System.Collections.Generic;
using UnityEngine;


public class class_structure : MonoBehaviour
{
    public delegate void genericScript();

    /// <summary>
    /// Only AddUpgrade sets this to true. upgradeList keeps names in insertion order, duplicates
    /// included.
    /// </summary>
    public bool hasUpgrades = false;
    public List<string> upgradeList = new List<string>();

    /// <summary>
    /// Subclasses overwrite this tag, and CheckTowerOnTile matches neighbours against it by exact
    /// string.
    /// </summary>
    public string towerType = "undefined";

    public bool hasSelect = false;
    public bool hasStats = false;
    public bool indicateRange = false;

    protected GameObject gmController;
    protected GameObject groundPlan;

    // Status List
    protected List<Status> listStatus = new List<Status>();

    public genericScript endOfRound;
    public genericScript startOfRound;

    // create status icons    
    public void statusIcon(GameObject backgroundElement) {

        // Icons start at x 125 and step 40 to the right, so three statuses land at x 125, 165 and
        // 205. Without stats the row uses y 155 instead of 120.
        float posX = 85;
        float posY = 120;
        if(!hasStats){
            posY = 155;
        }

        if(listStatus.Count != 0){
            foreach (Status status in listStatus) {
                posX+=40;
                backgroundElement.GetComponent<scr_ui_backgroundHandler>().createStatus(status,posX,posY);
            }   
        }
    }


    // Status Management

    protected void ClearStatus(string title){
        // Only the last status with a matching title is removed, and earlier duplicates stay. No
        // match leaves the list unchanged.
        Status toRemove = null;
        foreach (Status status in listStatus) {

            if(status.getTitle() == title){
                toRemove = status;
            }
        }

        if(toRemove != null) listStatus.Remove(toRemove);

        
    }
    
    
    // upgrade access
    protected void AddUpgrade(string upgrade){
        hasUpgrades = true;

        upgradeList.Add(upgrade);
    }

    public void setGM(GameObject gm){
        gmController = gm;
    }

    /// <summary>
    /// A hill tile raises the structure by 2.2 units and adds a High Ground status. Each call on a
    /// hill does both again.
    /// </summary>
    public void setPlan(GameObject pl){
        groundPlan = pl;

        // Apply effect on hills
        if(groundPlan.GetComponent<PlanScr>().isHill){
            this.transform.position += new Vector3(0f,2.2f,0f);
            listStatus.Add(new Status("High Ground","buff","Towers gain bonus range on hills!","def"));
        }
    }

    /// <summary>
    /// Both delegates are null until a subclass assigns them, so structures without round logic
    /// ignore these calls.
    /// </summary>
    public void roundStart(){
        if(startOfRound != null){
            startOfRound();
        }
    }
    public void roundEnd(){
        if(endOfRound != null){
            endOfRound();
        }
    }

    /// <summary>
    /// Both achievement helpers go through the UnlockManager on gmController, so setGM must have
    /// run first.
    /// </summary>
    protected void achievementUpdate(string ach, int value){
        gmController.GetComponent<UnlockManager>().metaDataUpdate(ach, value);
    }
    protected void achievementSet(string ach, int value){
        gmController.GetComponent<UnlockManager>().metaDataSet(ach, value);
    }

    protected bool CheckType(int posX, int posY, int typecheck){
        bool result = false;

        if(gmController.GetComponent<Gamecontroller>().GetTileID(posX, posY) == typecheck){
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Checks the eight cells around the plan's grid position, excluding the centre, so the result
    /// ranges from 0 to 8. For example, type 2 tiles on the left and right only return 2.
    /// </summary>
    protected int GetAdjacencyCount(int typecheck){

        int result = 0;

        int baseX = groundPlan.GetComponent<class_plan>().gridPosX;
        int baseY = groundPlan.GetComponent<class_plan>().gridPosY;

        if(CheckType(baseX-1,baseY, typecheck)){
            result ++;
        }
        if(CheckType(baseX+1,baseY, typecheck)){
            result ++;
        }

        if(CheckType(baseX-1,baseY-1, typecheck)){
            result ++;
        }
        if(CheckType(baseX-1,baseY+1, typecheck)){
            result ++;
        }
        if(CheckType(baseX+1,baseY-1, typecheck)){
            result ++;
        }
        if(CheckType(baseX+1,baseY+1, typecheck)){
            result ++;
        }

        if(CheckType(baseX,baseY-1, typecheck)){
            result ++;
        }
        if(CheckType(baseX,baseY+1, typecheck)){
            result ++;
        }

        return result;

    }

    /// <summary>
    /// Returns the structure on a tile of type 0 or 2 when its towerType equals typeCheck. Any
    /// other tile type, a missing tile instance or an empty tile returns null.
    /// </summary>
    protected GameObject CheckTowerOnTile(int posX, int posY, string typeCheck){

        GameObject result = null;

        if(CheckType(posX,posY, 0)||CheckType(posX,posY, 2)){ // Tile is kingdom tile

            GameObject tileCheck = gmController.GetComponent<Gamecontroller>().GetTileInstance(posX,posY);
            if(tileCheck!=null){ // tile instance found
                GameObject structure = tileCheck.GetComponent<PlanScr>().structure;
                if(structure != null){ // structure must exist
                    if(structure.GetComponent<class_structure>().towerType == typeCheck){
                        result = structure;
                    }
                }
            }



        }

        return result;


    }

    /// <summary>
    /// Scans the 3x3 block, centre included, once per requested type. A tower is added once for
    /// each listed type it matches, and the caller's own tile counts if its type is listed.
    /// </summary>
    protected List<GameObject> GetAdjacentListTowerType(List<string> TowerList){

        List<GameObject> result = new List<GameObject>();

        int posX = groundPlan.GetComponent<class_plan>().gridPosX-1;
        int posY = groundPlan.GetComponent<class_plan>().gridPosY-1;

        foreach(string type in TowerList){
        // Test 3 by three grid if equal to tower type

             for(int x = 0; x < 3 ; x++){
                for(int y = 0; y < 3 ; y++){
                    Debug.Log("Pos X: " + posX.ToString() + x.ToString() );
                        Debug.Log("Pos Y: " + posY.ToString() + y.ToString() );
                    GameObject tower = CheckTowerOnTile(posX+x,posY+y, type);
                    if(tower != null){
                        result.Add(tower);
                    }
                }
             }

       
        
        }


        return result;

    }



    /// <summary>
    /// Uses the same 3x3 scan but returns true on any match. An empty type list returns false.
    /// </summary>
    protected bool CheckAdjacentTower(List<string> TowerList){

        bool result = false;

        int posX = groundPlan.GetComponent<class_plan>().gridPosX-1;
        int posY = groundPlan.GetComponent<class_plan>().gridPosY-1;

        foreach(string type in TowerList){
        // Test 3 by three grid if equal to tower type

             for(int x = 0; x < 3 ; x++){
                for(int y = 0; y < 3 ; y++){
                    if(CheckTowerOnTile(posX+x,posY+y, type) != null){
                        result = true;
                    }
                }
             }

       
        
        }


        return result;
    }
    /// <summary>
    /// Single type version of the 3x3 check.
    /// </summary>
    protected bool CheckAdjacentTower(string typeCheck){

        // The centre cell is checked too, so a structure of the requested type on this tile also
        // matches.
        bool result = false;

        int posX = groundPlan.GetComponent<class_plan>().gridPosX-1;
        int posY = groundPlan.GetComponent<class_plan>().gridPosY-1;

        for(int x = 0; x < 3 ; x++){
            for(int y = 0; y < 3 ; y++){
                if(CheckTowerOnTile(posX+x,posY+y, typeCheck) != null){
                    result = true;
                }
            }
        }

        return result;
    }

    public bool isOnHill(){
        return groundPlan.GetComponent<PlanScr>().isHill;
    }

    

}

/// <summary>
/// A homing projectile that deals damage of type dmgType and keeps the fallback point captured in
/// GetTarget.
/// </summary>
public class genericProjectile : class_parentProjectile
{

	// Start is called before the first frame update
	
	GameObject bullet_target;
	Vector3 target_position;
	public GameObject OnHitParticle;
	
	void Start()
	{
		
		
	}
	
	public void GetTarget(GameObject targ){
		bullet_target = targ;
		target_position = new Vector3(bullet_target.transform.position.x, 2,  bullet_target.transform.position.z);
		
	}
	
	void Update()
	{
		FunctionRange();
		
		if(bullet_target != null){
		// target_position is not refreshed while the target lives, so after it is destroyed the
		// shot heads to where the target stood at spawn.
		transform.position = Vector3.MoveTowards(transform.position, new Vector3(bullet_target.transform.position.x, 2,  bullet_target.transform.position.z), projectile_speed * Gamecontroller.timeModifier);
		
		Vector3 targetDir = bullet_target.transform.InverseTransformPoint(transform.position);
		float angle = Mathf.Atan2(targetDir.x, targetDir.z) * Mathf.Rad2Deg;
		angle = angle + bullet_target.transform.eulerAngles.y;
		angle = angle + 180;
		if(angle >= 360f){
			angle = angle - 360f;
		}

		
		transform.rotation = Quaternion.Euler(0f,angle,0f);
		
		}else{

			transform.position = Vector3.MoveTowards(transform.position,  target_position, projectile_speed * Gamecontroller.timeModifier);

		}
	}
	
	void OnTriggerEnter(Collider other){
		//recieve damage from player attack
        	if(other.tag == "Mob" && CheckHit()){
                GameObject mob = other.gameObject;
				// dmgType is inherited, unlike the fixed "physical" type of the bow bullet.
				mob.GetComponent<baseClass_mob>().TakeDmg(stat_dmg, stat_ap, dmgType);
				Vector3 pos = new Vector3(mob.GetComponent<Transform>().position.x, 3, mob.GetComponent<Transform>().position.z);
				Instantiate(OnHitParticle, pos, Quaternion.identity);
           	 Destroy(gameObject);
        	}
    	}
}
