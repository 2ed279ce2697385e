/*
 * Stronger three-shot tower with damage 35, armor pierce 10 and range 30. When an attack is ready
 * and FindTarget returns a mob, it zeroes attack_count, aims its turret and fires three
 * minotaurKing projectiles in a fan centred on the target. It offers no further upgrades.
 */
using UnityEngine;

public class scr_tower_minotaurKing : class_parentTower
{
    public GameObject Projectile;
    public Transform turret;

    // Start is called before the first frame update
    void Start()
    {
        attack_speed = 90;
        attack_range = 30;

        stat_dmg = 35;
        stat_armorPierce = 0 + 10;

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

                float FireAngle = -40;

                // angle is the world yaw pointing from the target to this tower. Each shot adds
                // 180 to reverse it, and the turret uses 270 with a -89.98 pitch.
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

                    // The offsets are -20, 0 and 20. For example, angle 0 gives shot yaws 160, 180
                    // and 200.
                    FireAngle += 20;

                    float shotAngle = FireAngle + angle;
                    shotAngle += 180;

                    if (shotAngle >= 360)
                    {
                        shotAngle -= 360;
                    }
                    Debug.Log("Output Degrees " + shotAngle.ToString());

                    projectile.GetComponent<scr_projectile_minotaurKing>().projectile_angle = Quaternion.Euler(0, shotAngle, 0);
                    projectile.GetComponent<class_parentProjectile>().SetStats(getDmg(), stat_armorPierce);
                    // Range is attack_range plus 10, so 40 with the values set in Start; the
                    // second argument is 2.4 instead of the 2 used by the other towers.
                    projectile.GetComponent<class_parentProjectile>().SetRangeSmart(attack_range + 10, 2.4f);
                }
            }
        }
    }
}
