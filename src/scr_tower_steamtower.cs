/*
 * Basic steam tower. While not overheated, each ready attack with a target spends steam with
 * steamAttack, fires a homing projectile from 7 units above the tower, rotates the tower model
 * toward the target and puffs steam at two pipes. It has two steam points, offers the furnace
 * upgrade and gains 30 steamMax from nearby water.
 */
using UnityEngine;

public class scr_tower_steamtower : scrParentSteam
{
    // Start is called before the first frame update
    public GameObject projectile;
    public GameObject sfx_steam;
    public Transform tower;
    public Transform pipe1;
    public Transform pipe2;

    void Start()
    {
        attack_range = 35;
        attack_speed = 70;
        // Runs before stat_dmg and stat_armorPierce are assigned, unlike in the furnace and
        // blaster, so anything it derives from those two fields sees their earlier values.
        TowerBaseSettings();
        smokeEffect.Stop();
        stat_dmg = 9;
        stat_armorPierce = 4;
        steamInit(120, 5);
        addSteamPoint(70, 3.0f);
        addSteamPoint(25, 1.0f);
        AddUpgrade("furnace");
        if (GetAdjacencyCount(5) > 0) // water
        {
            steamMax += 30;
            listStatus.Add(new Status("Cooling Water","ability", "Can fire longer without overheating due to nearby water", "Perks/perkWater"));
        }

    }

    // Update is called once per frame
    void Update()
    {
        parentUpdateHook();

        if (!overheat)
        {
            if (TickAttackSpeed() == true)
            {
                GameObject resultTarget = FindTarget();
                if (resultTarget != null)
                {
                    {


                        steamAttack(); // deplete temp

                        attack_count = 0f;
                        GameObject flame = Instantiate(projectile, new Vector3(transform.position.x, transform.position.y + 7,transform.position.z), Quaternion.identity);
                        flame.GetComponent<scr_projectile_steamtower>().GetTarget(resultTarget);
                        flame.GetComponent<class_parentProjectile>().SetStats(getDmg(), stat_armorPierce);
                        // Range attack_range + 20 gives 55 here.
                        flame.GetComponent<class_parentProjectile>().SetRangeSmart(attack_range + 20, 2.0f);
                        // rotate tower to target
                        Vector3 targetPosition = resultTarget.transform.InverseTransformPoint(transform.position);
                        float angle = (Mathf.Atan2(targetPosition.x, targetPosition.z) * Mathf.Rad2Deg ) + resultTarget.transform.eulerAngles.y;
                        angle += 270; // model is rotated
                        // Only one wrap is applied: sums from 360 up to just under 720 become 0 to
                        // 360, and smaller sums pass through unchanged.
                        if (angle >= 360) { angle -= 360; }
                        tower.rotation = Quaternion.Euler(0f, angle, 0f);

                        // steam effects
                        Instantiate(sfx_steam, pipe1.position, Quaternion.identity);
                        Instantiate(sfx_steam, pipe2.position, Quaternion.identity);

                    }

                    
                }
            }
        }

        // Runs every frame, including while overheated.
        SteamUpdate();
    }
}
