/*
 * This ancient tower has base damage 50 and gains four damage per stack. On each ready tick it
 * fires one projectile from nine units up at the FindTarget result. Start applies any stack count
 * already held, then joins the shared ancient list.
 */
using UnityEngine;

public class scr_prismatower : class_ancient {

    public GameObject projectile;
    
	// Start is called before the first frame update
	void Start()
	{
		
		attack_range = 35;
        attack_speed = 70;
        stat_dmg = 50;
        base_dmg = stat_dmg;
        stat_armorPierce = 0;

        // Ancient Physics
        ancientMultiplier = 4;
            // modify statistic by ancient value
        int dmgmod = ancientPower * ancientMultiplier;
        // For example, if ancientPower is 5 when Start runs, damage starts at 50 + 5*4 = 70. With
        // 0 stacks it stays at 50.
        stat_dmg = base_dmg + dmgmod;
        
        TowerBaseSettings();
        AddToList();

	}

    // Update is called once per frame
    void Update()
    {   

        parentUpdateHook();
        
        if(TickAttackSpeed()){
            
            GameObject target = FindTarget(attack_range);
            if(target != null){
                // attack_count resets only when FindTarget returns an object.
                attack_count = 0;
                GameObject eProjectile = Instantiate(projectile, new Vector3(this.transform.position.x, this.transform.position.y+9, this.transform.position.z), Quaternion.identity);
                eProjectile.GetComponent<scr_projectile_ancient>().GetTarget(target);
                eProjectile.GetComponent<class_parentProjectile>().SetStats(getDmg(), stat_armorPierce);
                eProjectile.GetComponent<class_parentProjectile>().SetRangeSmart(attack_range+12, 2f);
            }
            

    
        }
        
    }


}
