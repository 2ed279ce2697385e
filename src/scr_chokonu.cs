/*
 * A fast tower, with attack_speed 15 and a 45-unit range, that fires one projectile at the first
 * enemy in the spawner's list within range on each ready tick. Start sets only stats, with no
 * upgrades, type or rotation. Update runs the parent hook, increments t and then checks the tick.
 */
using UnityEngine;

public class scr_chokonu : class_parentTower
{
    
	// Start is called before the first frame update
	
	int t;
	public GameObject projectile;	
	void Start()
	{
		attack_speed = 15;
        stat_dmg = 5;
        attack_range = 45;
		TowerBaseSettings();
	}
    	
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
            // The range passed is 45 + 5 = 50, and the second argument is 2.5f rather than the 2f
            // used by the other bow towers.
            instance_projectile.GetComponent<class_parentProjectile>().SetRangeSmart(attack_range+5, 2.5f);
        }
	}

    void Update()
    {   
        parentUpdateHook();
        t ++;

        if(TickAttackSpeed()){
            checkTarget();
        }
        
    }
}
