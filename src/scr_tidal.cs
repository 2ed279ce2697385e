/*
 * Ground-only tidal tower that fires bursts of pierce-3 water projectiles and grants stat_gpIncome
 * gem points through its towerEnd callback. A burst starts on a ready attack with a target: the
 * turret aims, InitMulti sets up the burst and the first shot fires. Later frames fire one more
 * shot each time MultiFire returns true, until multiLeft reaches zero and attack_count resets.
 * Every shot reuses angle_base from the start of the burst.
 */
using UnityEngine;

public class scr_tidal : class_parentTower
{
    // Start is called before the first frame update

    public GameObject Projectile;
    public Transform turret;
    private float angle_base = 0f;
    int stat_gpIncome; 

    void Start()
    {
        attack_range = 35;
        attack_speed = 90;
        stat_dmg = 6;
        stat_armorPierce = 0;
        stat_gpIncome = 2;
        MultiSet(9, 3);
        TowerBaseSettings();
        groundOnly();
        gameObject.GetComponent<Transform>().rotation = Quaternion.Euler(0f, 90f, 0f);
        towerEnd = MineralWater;
        AddUpgrade("tidalIndustry");
        AddUpgrade("cryo");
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
                    // The tower's bearing in the target's local frame, plus the target's yaw,
                    // gives the world yaw from target to tower; adding 180 turns it toward the
                    // target. Example: a tower directly behind a target with yaw 0 gives 180, then
                    // 360, which wraps to 0.
                    angle_base = (Mathf.Atan2(targetPosition.x, targetPosition.z) * Mathf.Rad2Deg);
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

                    // attack_count is left alone until the last shot of the burst.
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
        projectile.GetComponent<class_parentProjectile>().SetPierce(3);
    }
}
