/*
 * This ancient tower calls FindMultiTarget with a count of 6 on each ready tick. It fires one
 * projectile from seven units up at every object left in listMulti. Start sets base damage 18 and
 * armor pierce 99, joins the ancient list and marks the tower ground-only.
 */
using UnityEngine;

public class scr_rainbowTower : class_ancient {

    public GameObject projectile;
    
	// Start is called before the first frame update
	void Start()
	{
		
		attack_range = 35;
        attack_speed = 60;
        stat_dmg = 18;
        base_dmg = stat_dmg;
        // Ancient Physics
        // modify statistic by ancient value
        int dmgmod = ancientPower * ancientMultiplier;
        // ancientMultiplier keeps its default of 1 here, so each stored stack adds 1 to the base
        // 18.
        stat_dmg = base_dmg + dmgmod;
        stat_armorPierce = 99;
        TowerBaseSettings();
        AddToList();
        groundOnly();
	}

    // Update is called once per frame
    void Update()
    {   
        parentUpdateHook();
        
        if(TickAttackSpeed()){
            
            FindMultiTarget(attack_range, 6);
            if(listMulti.Count > 0){
                attack_count = 0;
                // Each projectile gets range 35 + 12 = 47. An empty list fires nothing and leaves
                // attack_count unchanged.
                foreach(GameObject target in listMulti){
                GameObject eProjectile = Instantiate(projectile, new Vector3(this.transform.position.x, this.transform.position.y+7, this.transform.position.z), Quaternion.identity);
                eProjectile.GetComponent<scr_projectile_ancient>().GetTarget(target);
                eProjectile.GetComponent<class_parentProjectile>().SetStats(getDmg(), stat_armorPierce);
                eProjectile.GetComponent<class_parentProjectile>().SetRangeSmart(attack_range+12, 2f);
                }
            }
        }
        
    }
}
