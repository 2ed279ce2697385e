/*
 * This ancient tower has base damage 28 and gains two damage per stack. On each ready tick it
 * fires one projectile from nine units up at the FindTarget result. Start recomputes stat_dmg from
 * any stored ancientPower, joins the shared ancient list and offers the prismaTower upgrade.
 */
using UnityEngine;

public class scr_puretower : class_ancient {

    public GameObject projectile;
    
	// Start is called before the first frame update
	void Start()
	{
		
		attack_range = 35;
        attack_speed = 70;
        stat_dmg = 28;
        base_dmg = stat_dmg;
        stat_armorPierce = 0;
        // Ancient Physics
        ancientMultiplier = 2;
        // modify statistic by ancient value
        int dmgmod = ancientPower * ancientMultiplier;
        // For example, ancientPower 4 at Start gives 28 + 4*2 = 36.
        stat_dmg = base_dmg + dmgmod;

		TowerBaseSettings();
        AddToList();

        AddUpgrade("prismaTower");

	}

    // Update is called once per frame
    void Update()
    {   

        parentUpdateHook();
        
        if(TickAttackSpeed()){
            
            GameObject target = FindTarget(attack_range);
            
            // A null target fires nothing, and attack_count is reset only when a shot is fired.
            if(target != null){
                attack_count = 0;
                GameObject eProjectile = Instantiate(projectile, new Vector3(this.transform.position.x, this.transform.position.y+9, this.transform.position.z), Quaternion.identity);
                eProjectile.GetComponent<scr_projectile_ancient>().GetTarget(target);
                eProjectile.GetComponent<class_parentProjectile>().SetStats(getDmg(), stat_armorPierce);
                eProjectile.GetComponent<class_parentProjectile>().SetRangeSmart(attack_range+12, 2f);
            }
        }
        
    }

}
