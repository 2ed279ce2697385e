/*
 * Furnace steam tower with the same firing loop as the other steam towers. While not overheated, a
 * ready attack with a target calls steamAttack, spawns a projectile 7 units above the tower aimed
 * at the target, turns the tower model and puts steam effects on three pipes. It offers the
 * blaster upgrade, and nearby water adds 60 to steamMax. SteamUpdate closes every frame.
 */
using UnityEngine;

public class scr_tower_furnace : scrParentSteam
{
    // Start is called before the first frame update
    public GameObject projectile;
    public GameObject sfx_steam;
    public Transform tower;
    public Transform pipe1;
    public Transform pipe2;
    public Transform pipe3;

    void Start()
    {
        attack_range = 40;
        attack_speed = 60;
        smokeEffect.Stop();
        stat_dmg = 9;
        stat_armorPierce = 4;
        TowerBaseSettings();
        steamInit(280, 5);
        addSteamPoint(150,5.0f);
        addSteamPoint(70, 3.0f);
        addSteamPoint(25, 1.0f);
        AddUpgrade("blaster");
        if (GetAdjacencyCount(5) > 0) // water
        {
            steamMax += 60;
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

                        // Reset right after steamAttack and only on a hit; without a target, the
                        // counter is not reset.
                        attack_count = 0f;
                        // The spawn height is fixed at 7 above the tower's position rather than
                        // taken from a turret transform.
                        GameObject flame = Instantiate(projectile, new Vector3(transform.position.x, transform.position.y + 7,transform.position.z), Quaternion.identity);
                        flame.GetComponent<scr_projectile_steamtower>().GetTarget(resultTarget);
                        flame.GetComponent<class_parentProjectile>().SetStats(getDmg(), stat_armorPierce);
                        flame.GetComponent<class_parentProjectile>().SetRangeSmart(attack_range + 20, 2.0f);
                        // rotate tower to target
                        Vector3 targetPosition = resultTarget.transform.InverseTransformPoint(transform.position);
                        // Same yaw math as the tidal towers but with a 270 offset; a bearing of
                        // 100 with target yaw 0 gives 370, which wraps to 10.
                        float angle = (Mathf.Atan2(targetPosition.x, targetPosition.z) * Mathf.Rad2Deg ) + resultTarget.transform.eulerAngles.y;
                        angle += 270; // model is rotated
                        if (angle >= 360) { angle -= 360; }
                        tower.rotation = Quaternion.Euler(0f, angle, 0f);

                        // steam effects
                        Instantiate(sfx_steam, pipe1.position, Quaternion.identity);
                        Instantiate(sfx_steam, pipe2.position, Quaternion.identity);
                        Instantiate(sfx_steam, pipe3.position, Quaternion.identity);

                    }

                    
                }
            }
        }

        // Outside the overheat branch, so it runs every frame.
        SteamUpdate();
    }
}
