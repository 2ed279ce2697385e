/*
 * Steam-powered blaster tower. While not overheated, each ready attack with a target spends steam
 * through steamAttack, launches a homing projectile from the turret and turns the tower model to
 * face the target. It also spawns steam effects at three pipes and the turret. Nearby water raises
 * steamMax by 150, and SteamUpdate runs every frame whether or not the tower is overheated.
 */
using UnityEngine;

public class scr_tower_blaster : scrParentSteam
{
    // Start is called before the first frame update
    public GameObject projectile;
    public GameObject sfx_steam;
    public Transform tower;
    public Transform pipe1;
    public Transform pipe2;
    public Transform pipe3;
    public Transform turret;
    
    void Start()
    {
        attack_range = 40;
        attack_speed = 60;
        smokeEffect.Stop();
        stat_dmg = 18;
        stat_armorPierce = 6;
        steamInit(600,5);
        addSteamPoint(180, 5.0f);
        addSteamPoint(80, 3.0f);
        addSteamPoint(25, 1.0f);
        TowerBaseSettings();
        if (GetAdjacencyCount(5) > 0) // water
        {
            steamMax += 150;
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
                        GameObject flame = Instantiate(projectile, turret.position, Quaternion.identity);
                        flame.GetComponent<scr_projectile_steamtower>().GetTarget(resultTarget);
                        flame.GetComponent<class_parentProjectile>().SetStats(getDmg(), stat_armorPierce);
                        // Projectile range is attack_range + 20, so 60 here, beyond the 40-unit
                        // targeting range.
                        flame.GetComponent<class_parentProjectile>().SetRangeSmart(attack_range + 20, 2.0f);

                        // rotate tower to target
                        Vector3 targetPosition = resultTarget.transform.InverseTransformPoint(transform.position);
                        // Example: a target-local bearing of 180 with target yaw 0 becomes 450
                        // after the 270 offset and wraps to 90.
                        float angle = (Mathf.Atan2(targetPosition.x, targetPosition.z) * Mathf.Rad2Deg ) + resultTarget.transform.eulerAngles.y;
                        angle += 270f; // model is rotated 
                        if (angle >= 360) { angle -= 360; }
                        tower.rotation = Quaternion.Euler(0f, angle, 0f);

                        // steam effects
                        Instantiate(sfx_steam, pipe1.position, Quaternion.identity);
                        Instantiate(sfx_steam, pipe2.position, Quaternion.identity);
                        Instantiate(sfx_steam, pipe3.position, Quaternion.identity);
                        Instantiate(sfx_steam, turret.position, Quaternion.identity);

                    }

                    
                }
            }
        }

        // Runs outside the overheat check, so steam keeps updating on frames when the tower cannot
        // fire.
        SteamUpdate();
    }
}
