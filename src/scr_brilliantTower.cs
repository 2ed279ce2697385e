/*
 * On each ready attack tick, this tower launches one projectile from its weapon attachment point
 * at the first enemy in the spawner's list within 30 units. Start sets damage 25, armor pierce 10
 * and a gem count of 5, then rotates the model 90 degrees. It registers no upgrades.
 */
using UnityEngine;

public class scr_brilliantTower : class_parentTower
{
    
	// Start is called before the first frame update
	
	int t;
	public GameObject projectile;	
	void Start()
	{
		attack_speed = 60;
        attack_range = 30;
        stat_dmg = 25;
        towerGemCount = 5;
        stat_armorPierce = 10;
        // pair with sprites for size and hitboxes
        towerType = "brilliant";
	TowerBaseSettings();

    this.transform.rotation = Quaternion.Euler(0,90,0);

	}
    	
	/// <summary>
	/// Only the first in-range enemy in list order is used, and attack_count resets only when a
	/// shot is fired.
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
            // The shot starts at attachmentPoint("weapon") instead of the fixed five-unit offset
            // used by the archer towers.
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
