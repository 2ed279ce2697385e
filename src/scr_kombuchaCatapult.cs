/*
 * Small tower that fires homing projectiles. Each frame, if CheckAttackSpeed passes and FindTarget
 * returns a mob, it resets the attack timer and launches a projectile from the weapon point.
 */
using UnityEngine;

public class scr_kombuchaCatapult : class_miniTower
{
    public GameObject projectile;

    // Start is called before the first frame update
    void Start()
    {
        setStats(0, 20, 10, 80);
    }

    // Update is called once per frame
    void Update()
    {
        if (CheckAttackSpeed())
        {
            GameObject targ = FindTarget();

            if (targ != null)
            {
                // The timer is reset only when there is a target to shoot.
                ResetAs();

                GameObject projectile_obj = Instantiate(projectile, attachmentPoint("weapon"), Quaternion.identity);

                projectile_obj.GetComponent<genericProjectile>().GetTarget(targ);
                projectile_obj.GetComponent<class_parentProjectile>().SetStats(attackDmg, stat_ap);
                // The projectile's range reaches 12 units past the tower's range.
                projectile_obj.GetComponent<class_parentProjectile>().SetRangeSmart(attackRange + 12, 2);
            }
        }
    }
}
