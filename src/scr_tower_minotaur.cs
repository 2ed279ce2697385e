/*
 * Tower that acts when an attack is ready and a target is found. It zeroes attack_count, turns its
 * turret and fires three minotaur projectiles 20 degrees apart toward the target. Each has range
 * attack_range plus 7 and armor pierce 6.
 */
using UnityEngine;

public class scr_tower_minotaur : class_parentTower
{
    public GameObject Projectile;
    public Transform turret;

    // Start is called before the first frame update
    void Start()
    {
        attack_speed = 100;
        attack_range = 20;

        stat_dmg = 15;
        stat_armorPierce = 0 + 6;

        TowerBaseSettings();
        AddUpgrade("minotaurKing");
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

                float FireAngle = -40;

                // angle is the world yaw from the target to the tower. Shots add 180 to face the
                // target, while the turret adds 270 and is pitched to -89.98 degrees.
                Vector3 localPos = targ.transform.InverseTransformPoint(transform.position);

                float angle = Mathf.Atan2(localPos.x, localPos.z) * Mathf.Rad2Deg;
                angle += targ.transform.eulerAngles.y;
                float turretAngle = angle;
                turretAngle += 270;
                if (turretAngle >= 360)
                {
                    turretAngle -= 360;
                }

                turret.rotation = Quaternion.Euler(-89.98f, turretAngle, 0);

                for (int i = 0; i < 3; i++)
                {
                    GameObject projectile = Instantiate(Projectile, attachmentPoint("weapon"), Quaternion.identity);

                    // The offsets come out as -20, 0 and 20. For example, angle 90 gives shot yaws
                    // 250, 270 and 290.
                    FireAngle += 20;

                    float shotAngle = FireAngle + angle;
                    shotAngle += 180;

                    if (shotAngle >= 360)
                    {
                        shotAngle -= 360;
                    }
                    Debug.Log("Output Degrees " + shotAngle.ToString());

                    projectile.GetComponent<scr_projectile_minotaur>().projectile_angle = Quaternion.Euler(0, shotAngle, 0);
                    projectile.GetComponent<class_parentProjectile>().SetStats(getDmg(), stat_armorPierce);
                    // Range is 7 past attack_range.
                    projectile.GetComponent<class_parentProjectile>().SetRangeSmart(attack_range + 7, 2);
                }
            }
        }

    }
}
