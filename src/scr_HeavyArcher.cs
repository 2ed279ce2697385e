/*
 * On each ready attack tick, this tower fires one projectile from five units up at the first enemy
 * in the spawner's list within 40 units. Start gives it the quicker attack_speed of 35 and offers
 * a single upgrade, archerTower3. Update calls the parent hook, increments t and then checks the
 * tick.
 */
using UnityEngine;

public class scr_HeavyArcher : class_parentTower
{
    
	// Start is called before the first frame update
	
	int t;
	public GameObject projectile;	
	void Start()
	{
		
		attack_speed = 35;
        attack_range = 40;
        stat_dmg = 5;
        
        TowerBaseSettings();
        AddUpgrade("archerTower3");
        
        achievementUpdate("AP_BuiltGuardTower",1);
	}
    
	/// <summary>
	/// Vector3.Distance measures in full 3D, so height differences count against the range. The
	/// loop stops at the first enemy that qualifies.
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
            instance_projectile.GetComponent<class_parentProjectile>().SetRangeSmart(attack_range+5, 2f);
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
