/*
 * This ancient tower calls FindMultiTarget with a count of 2 on each ready tick. It fires one
 * projectile from seven units up at every object left in listMulti. Start sets base damage 18 with
 * the default one-per-stack multiplier and armor pierce 99. It also joins the ancient list, offers
 * the rainbowTower upgrade and marks the tower ground-only.
 */
using UnityEngine;

public class scr_reflectiveTower : class_ancient {

    public GameObject projectile;
    
	// Start is called before the first frame update
	void Start()
	{
		
		attack_range = 35;
        attack_speed = 120;
        stat_dmg = 18;
        base_dmg = stat_dmg;
        // Ancient Physics
        // modify statistic by ancient value
        int dmgmod = ancientPower * ancientMultiplier;
        stat_dmg = base_dmg + dmgmod;
        stat_armorPierce = 99;
        TowerBaseSettings();
        AddToList();
        AddUpgrade("rainbowTower");
        groundOnly();
	}

    // Update is called once per frame
    void Update()
    {   
        parentUpdateHook();
        
        if(TickAttackSpeed()){
            
            FindMultiTarget(attack_range, 2);
            // Each shot gets range 35 + 12 = 47. An empty list fires nothing and leaves
            // attack_count unchanged.
            if(listMulti.Count > 0){
                attack_count = 0;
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
