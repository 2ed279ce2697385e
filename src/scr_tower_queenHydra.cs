/*
 * Five-shot tower with range 25 and damage 12. When an attack is ready and a target exists, it
 * zeroes attack_count, points its turret at the target and fires HydraQueen projectiles 15 degrees
 * apart, centred on the target's direction. It offers no further upgrades.
 */
using UnityEngine;

public class scr_tower_queenHydra : class_parentTower
{
    public GameObject Projectile;
    public Transform turret;

    // Start is called before the first frame update
    void Start()
    {
        attack_speed = 50;
        attack_range = 25;

        stat_dmg = 12;
        stat_armorPierce = 0;

        TowerBaseSettings();
    }

    // Update is called once per frame
    void Update()
    {
        parentUpdateHook();

        if (TickAttackSpeed())
        {

            GameObject targ = FindTarget();


            if (targ != null)
            {
                attack_count = 0;

                float FireAngle = -45;

                // angle is the world yaw from target to tower: the local atan2 plus the target's
                // yaw. Adding 180 to it gives the turret's yaw toward the target.
                Vector3 localPos = targ.transform.InverseTransformPoint(transform.position);

                float angle = Mathf.Atan2(localPos.x, localPos.z) * Mathf.Rad2Deg;
                angle += targ.transform.eulerAngles.y;
                float turretAngle = angle;
                turretAngle += 180;
                if (turretAngle >= 360)
                {
                    turretAngle -= 360;
                }

                turret.rotation = Quaternion.Euler(0, turretAngle, 0);

                for (int i = 0; i < 5; i++)
                {
                    GameObject projectile = Instantiate(Projectile, attachmentPoint("weapon"), Quaternion.identity);

                    // Increasing FireAngle before use yields offsets of -30, -15, 0, 15 and 30.
                    // For example, angle 45 gives 195, 210, 225, 240 and 255.
                    FireAngle += 15;

                    float shotAngle = FireAngle + angle;
                    shotAngle += 180;

                    if (shotAngle >= 360)
                    {
                        shotAngle -= 360;
                    }
                    Debug.Log("Output Degrees " + shotAngle.ToString());

                    projectile.GetComponent<scr_projectile_HydraQueen>().projectile_angle = Quaternion.Euler(0, shotAngle, 0);
                    projectile.GetComponent<class_parentProjectile>().SetStats(getDmg(), stat_armorPierce);
                    // Range is attack_range plus 7, which is 32 here.
                    projectile.GetComponent<class_parentProjectile>().SetRangeSmart(attack_range + 7, 2);
                }
            }
        }
    }
}
