/*
 * Ground-only frost tower with an iceTower3 upgrade. When its 120-frame timer is ready and a
 * ground enemy is in range, it fires twelve shards outward in a ring from its own position.
 */
using UnityEngine;

public class scr_tower_iceTower : class_parentTower
{
    public GameObject projectile;

    // Start is called before the first frame update
    void Start()
    {
        attack_range = 20;
        attack_speed = 120;
        stat_dmg = 12;
        stat_armorPierce = 0;
        TowerBaseSettings();
        AddUpgrade("iceTower3");
        groundOnly();
    }

    // Update is called once per frame
    void Update()
    {
        parentUpdateHook();
        if (TickAttackSpeed())
        {
            if (FindTarget() != null)
            {
                // When no target is in range the counter keeps its value, so the tower fires on
                // the first frame an enemy arrives.
                attack_count = 0;
                float fireRotation = 0;
                int shardCount = 0;
                while (shardCount < 12) // casting 12 in a circle
                {
                    shardCount++;
                    // Rotation is raised before spawning, so the shards go out at 30, 60, and so
                    // on up to 360 degrees of yaw.
                    fireRotation += 30;
                    GameObject newProjectile = Instantiate(projectile, this.transform.position, Quaternion.identity);
                    newProjectile.GetComponent<scr_projectile_icetower>().projectile_angle = Quaternion.Euler(0, fireRotation, 0);
                    // The shard range is the tower's range plus 6, which is 26 before bonuses.
                    newProjectile.GetComponent<class_parentProjectile>().SetRangeSmart(attack_range + 6, 2);
                    newProjectile.GetComponent<class_parentProjectile>().SetStats(getDmg(), stat_armorPierce);
                }
            }
        }
    }
}
