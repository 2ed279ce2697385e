/*
 * class_ancient is a tower base whose damage grows with stacks, and scr_ancientTower is one such
 * tower. Each IncreaseAncient call adds a stack up to ancientCap and recomputes stat_dmg from
 * base_dmg, so a subclass must set base_dmg in Start first. SetPower only stores the count, and
 * stat_dmg changes only on the next IncreaseAncient or a subclass Start recompute. AddToList
 * registers the tower in a shared Gamecontroller list.
 */
using UnityEngine;

public class class_ancient : class_parentTower
{
    
    protected int ancientMultiplier = 1;
    protected int ancientCap = 15;
    protected int ancientPower;
    protected int base_dmg;
    
    // Modify Base Stat
    public void IncreaseAncient(){
        // increase the ancient stack value
        if(ancientPower < ancientCap) ancientPower ++;

        // modify statistic by ancient value
        int dmgmod = ancientPower * ancientMultiplier;
        // For example, base_dmg 28 with multiplier 2 at the 15-stack cap gives 28 + 30 = 58. Calls
        // made at the cap leave the value unchanged.
        stat_dmg = base_dmg + dmgmod;
        
    }

    // Listing
    protected void AddToList(){
        Gamecontroller.listAncient.Add(gameObject);
    }

    // ANCIENT SAVE AND LOAD ACCESS
    public void SetPower(int power){
        ancientPower = power;
    }
    public int GetPower(){
        return ancientPower;
    }



}

public class scr_ancientTower : class_ancient {

    public GameObject projectile;
    
	// Start is called before the first frame update
	void Start()
	{
		
		attack_range = 35;
        attack_speed = 150;
        stat_dmg = 12;
        // Keeps the unstacked damage for IncreaseAncient. With the default multiplier of 1, each
        // stack adds 1.
        base_dmg = stat_dmg;
        stat_armorPierce = 0;
		TowerBaseSettings();
        
        AddToList();

        AddUpgrade("pureTower");
        AddUpgrade("reflectiveTower");
        groundOnly();
	}

    // Update is called once per frame
    void Update()
    {   
        parentUpdateHook();
        
        if(TickAttackSpeed()){
            
            GameObject target = FindTarget(attack_range);
            
            if(target != null){
                attack_count = 0;
                GameObject eProjectile = Instantiate(projectile, new Vector3(this.transform.position.x, this.transform.position.y+7, this.transform.position.z), Quaternion.identity);
                eProjectile.GetComponent<scr_projectile_ancient>().GetTarget(target);
                eProjectile.GetComponent<class_parentProjectile>().SetStats(getDmg(), stat_armorPierce);
                eProjectile.GetComponent<class_parentProjectile>().SetRangeSmart(attack_range+12, 2f);
            }
        }
        
    }

}
