/*
 * Strongest ganister form, with 20 damage, 10 armor pierce and five gem slots. A ground enemy in
 * range starts an 800-frame burst of four-way sinking fire volleys. After the burst it waits on
 * cooldown until can_spawn clears it.
 */
using UnityEngine;

//This tower itself

public class scr_tower_volcano : scr_parent_ganister
{
    public GameObject projectile;
    public GameObject[] firepoint = new GameObject[4];

    // Start is called before the first frame update
    void Start()
    {
        attack_range = 15;
        attack_speed = 10;
        stat_dmg = 20;
        stat_armorPierce = 10;
        attack_duration = 800;
        towerGemCount = 5;
        TowerBaseSettings();
        groundOnly(); // This ensures only ground enemies can be attacked

    }

    // Update is called once per frame
    void Update()
    {
        parentUpdateHook();
        if (GanisterActive)
        {
            if (TickAttackSpeed())
            {
                // Four bolts go out at 0, 90, 180 and 270 degrees of yaw, one per firepoint.
                float fireRotation = 0;
                for (int i = 0; i < 4; i++)
                {
                    GameObject newProjectile = Instantiate(projectile, firepoint[i].transform.position, Quaternion.identity);
                    newProjectile.GetComponent<class_parentProjectile>().SetStats(getDmg(), stat_armorPierce);
                    newProjectile.GetComponent<class_parentProjectile>().SetRangeSmart(attack_range + 5, 1.25f);
                    // The projectile prefab must carry scr_projectile_volcano, or this
                    // GetComponent call yields null and the assignment throws.
                    newProjectile.GetComponent<scr_projectile_volcano>().projectile_angle = Quaternion.Euler(0, fireRotation, 0);
                    fireRotation += 90; // Increase firerotation by 90
                }
                // With attack_speed 10 and no speed bonus, a full 800-frame burst gives about 80
                // volleys.
                attack_count = 0f;
            }
            GanisterAttack_Duration();
        }
        else
        {
            if (onCooldown == false && FindTarget() != null)
            {
                currentBurst = attack_duration;
                GanisterActive = true;
            }
        }

        // Applied every frame after the burst logic, so no burst survives a frame in which
        // can_spawn is true.
        if (gmController.GetComponent<SpawnerController>().can_spawn == true)
        {
            GanisterRefresh(); // Refresh cooldown
        }

    }
}
