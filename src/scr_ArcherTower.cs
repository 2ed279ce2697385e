/*
 * On each ready attack tick, this tower scans the spawner's enemy list and fires one projectile
 * from five units above its base at the first enemy within 30 units. Start sets damage and timing,
 * then calls TowerBaseSettings. It also offers the archerTower2 and crossbowTower upgrades,
 * records the build and turns the model 270 degrees. Update runs the parent hook before checking
 * the tick.
 */
using UnityEngine;

public class scr_ArcherTower : class_parentTower
{
    
	// Start is called before the first frame update
	
	int t;
	public GameObject projectile;	
	void Start()
	{
		attack_speed = 80;
        attack_range = 30;
        stat_dmg = 5;
        // pair with sprites for size and hitboxes
        towerType = "archer";
	TowerBaseSettings();
    AddUpgrade("archerTower2");
    AddUpgrade("crossbowTower");
    
    achievementUpdate("AP_BuiltArcherTower", 1);
    this.transform.rotation = Quaternion.Euler(0,270,0);
	}
    	
	/// <summary>
	/// The target is the first enemy within range in list order, not the nearest one. With nothing
	/// in range no projectile is spawned and attack_count keeps its value.
	/// </summary>
	void checkTarget(){
        bool isHit = false;
        GameObject target = null;
        
        //find
        foreach (GameObject enemy in SpawnerController.pub_EnemyList)
        {
            if(Vector3.Distance(this.gameObject.transform.position,enemy.transform.position) <= attack_range){
                isHit = true;
                target = enemy;
                break;
            }
        }
        //attack
        if(isHit){
            attack_count = 0;
            GameObject instance_projectile = Instantiate(projectile, new Vector3(this.transform.position.x, this.transform.position.y+5, this.transform.position.z), Quaternion.identity);
            instance_projectile.GetComponent<scr_projectileBullet>().GetTarget(target);
            instance_projectile.GetComponent<class_parentProjectile>().SetStats(getDmg(), stat_armorPierce);
            // The projectile's range is the tower range plus 5, so 30 + 5 = 35 here.
            instance_projectile.GetComponent<class_parentProjectile>().SetRangeSmart(attack_range+5, 2f);
        }
	}

    void Update()
    {   
        parentUpdateHook();

        if(TickAttackSpeed()){
            checkTarget();
        }
        
    }
}
