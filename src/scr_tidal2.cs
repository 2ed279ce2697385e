/*
 * Upgraded tidal tower of type tidalIndustry, with attack speed 60 and damage 10, firing the same
 * bursts of pierce-3 water projectiles and granting gem points through MineralWater as towerEnd.
 * When no burst is under way, a ready attack aims at a found target, starts the burst with
 * InitMulti and fires. After that, each true MultiFire fires another shot, and attack_count resets
 * when multiLeft hits zero.
 */
using UnityEngine;

public class scr_tidal2 : class_parentTower
{
    // Start is called before the first frame update

    public GameObject Projectile;
    public Transform turret;
    private float angle_base = 0f;
    int stat_gpIncome; 

    void Start()
    {
        attack_range = 35;
        attack_speed = 60;
        stat_dmg = 10;
        stat_armorPierce = 0;
        stat_gpIncome = 2;
        towerType = "tidalIndustry";
        MultiSet(9, 3);
        TowerBaseSettings();
        groundOnly();
        gameObject.GetComponent<Transform>().rotation = Quaternion.Euler(0f, 90f, 0f);
        // Bound as a delegate, so MineralWater runs whenever the base class invokes towerEnd.
        towerEnd = MineralWater;
        AddUpgrade("tidalDefender");
        listStatus.Add(new Status("Gem Income", "ability", "Generates " + stat_gpIncome.ToString() + "gempoint at end of round", "statusIcons/statusMine"));

    }

    void MineralWater()
    {
        gmController.GetComponent<dataBaseGems>().GainGemPoints(stat_gpIncome);
    }

    void Update()
    {
        parentUpdateHook();

        if (TickAttackSpeed() == true)
        {

            if (multiLeft <= 0)
            {
                GameObject resultTarget = FindTarget();
                if (resultTarget != null)
                {
                    // turret train onto player
                    Vector3 targetPosition = resultTarget.transform.InverseTransformPoint(transform.position);
                    angle_base = (Mathf.Atan2(targetPosition.x, targetPosition.z) * Mathf.Rad2Deg);
                    // World yaw of the direction from target to tower. fireWeapon later adds 180
                    // to face the target, so shots keep this heading for the whole burst even if
                    // the target moves.
                    angle_base += resultTarget.transform.eulerAngles.y;
                    float angle = angle_base;
                    angle += 180.0f;
                    if (angle >= 360) { angle -= 360; }
                    turret.rotation = Quaternion.Euler(0f, angle, 0f);


                    InitMulti();
                    fireWeapon();
                    multiLeft--;
                    
                }
            }
            else
            {
                if (MultiFire() == true)
                {
                    multiLeft--;
                    fireWeapon();

                    if(multiLeft == 0) { attack_count = 0f; }
                }

            }
        }
    }

    void fireWeapon()
    {
        float angle = angle_base;
        angle += 180.0f;
        if (angle >= 360) { angle -= 360; }

        GameObject projectile = Instantiate(Projectile, attachmentPoint("weapon"), Quaternion.identity);
        projectile.GetComponent<scr_projectileTidal>().projectile_angle = Quaternion.Euler(0f, angle, 0f);
        projectile.GetComponent<class_parentProjectile>().SetStats(getDmg(), stat_armorPierce);
        projectile.GetComponent<class_parentProjectile>().SetRangeSmart(attack_range + 12, 2.0f);
        // Range is attack_range + 12, so 47 here, with pierce set to 3.
        projectile.GetComponent<class_parentProjectile>().SetPierce(3);
    }
}
