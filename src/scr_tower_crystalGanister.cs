/*
 * Ground-only ganister tower with three gem slots and a volcano upgrade. Once a ground enemy is in
 * range, it fires volleys in four directions for attack_duration frames. After that it stays
 * silent until the spawner's can_spawn flag resets its cooldown. Each frame it ticks buffs first,
 * then either fires during an active burst or waits for a target to start one.
 */
using UnityEngine;

//This tower itself

public class scr_tower_crystalGanister : scr_parent_ganister
{
    public GameObject projectile;
    public GameObject[] firepoint = new GameObject[4];

    // Start is called before the first frame update
    void Start()
    {
        attack_range = 15;
        attack_speed = 10;
        stat_dmg = 10;
        stat_armorPierce = 2;
        attack_duration = 500;
        towerGemCount = 3;
        TowerBaseSettings();
        AddUpgrade("volcano");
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
                // Four bolts leave at 0, 90, 180 and 270 degrees of yaw, one from each firepoint,
                // so all four array entries must be assigned.
                float fireRotation = 0;
                for (int i = 0; i < 4; i++)
                {
                    GameObject newProjectile = Instantiate(projectile, firepoint[i].transform.position, Quaternion.identity);
                    newProjectile.GetComponent<class_parentProjectile>().SetStats(getDmg(), stat_armorPierce);
                    // The range passed is the tower's range plus 5, which is 20 before any tile or
                    // stat bonus.
                    newProjectile.GetComponent<class_parentProjectile>().SetRangeSmart(attack_range + 5, 1.25f);
                    newProjectile.GetComponent<scr_projectile_ganister>().projectile_angle = Quaternion.Euler(0, fireRotation, 0);
                    fireRotation += 90; // Increase firerotation by 90
                }
                // Reset only after a volley: with attack_speed 10, mod_as 1 and time modifier 1, a
                // volley fires every 10 frames, about 50 volleys in a 500-frame burst.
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

        // Checked after the burst logic on every frame, so any burst started this frame is
        // cancelled again, and no volleys fire while can_spawn stays true.
        if (gmController.GetComponent<SpawnerController>().can_spawn == true)
        {
            GanisterRefresh(); // Refresh cooldown
        }

    }
}
