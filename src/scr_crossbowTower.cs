/*
 * On each ready attack tick, this tower fires one projectile from its weapon attachment point at
 * the first enemy within 30 units. Start sets damage 8, armor pierce 5 and a gem count of 3. It
 * offers the brilliant upgrade and rotates the model 90 degrees.
 */
using UnityEngine;

public class scr_crossbowTower : class_parentTower
{
    
	// Start is called before the first frame update
	
	int t;
	public GameObject projectile;	
	void Start()
	{
		attack_speed = 60;
        attack_range = 30;
        stat_dmg = 8;
        towerGemCount = 3;
        stat_armorPierce = 5;
        // pair with sprites for size and hitboxes
        towerType = "crossbow";
	TowerBaseSettings();
    AddUpgrade("brilliant");
    this.transform.rotation = Quaternion.Euler(0,90,0);

	}
    	
	/// <summary>
	/// The target is the first match in SpawnerController.pub_EnemyList order, and attack_count
	/// resets only when a shot leaves.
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
            GameObject instance_projectile = Instantiate(projectile, attachmentPoint("weapon"), Quaternion.identity);
            instance_projectile.GetComponent<scr_projectileBullet>().GetTarget(target);
            instance_projectile.GetComponent<class_parentProjectile>().SetStats(getDmg(), stat_armorPierce);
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
