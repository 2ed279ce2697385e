/*
 * Tower that acts when TickAttackSpeed is ready and FindTarget returns a mob. It zeroes
 * attack_count, yaws its turret at the target and fires a fan of five shotgun projectiles 15
 * degrees apart, centred on the target's direction. Each projectile has range attack_range plus 7.
 */
using UnityEngine;

public class scr_tower_hydra : class_parentTower
{
    public GameObject Projectile;
    public Transform turret;

    // Start is called before the first frame update
    void Start()
    {
        attack_speed = 50;
        attack_range = 20;

        stat_dmg = 12;
        stat_armorPierce = 0;

        TowerBaseSettings();
        AddUpgrade("queenHydra");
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

                // angle is the world yaw from the target toward the tower: the local atan2 plus
                // the target's yaw. Adding 180 turns it to point from the tower toward the target.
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

                    // FireAngle is increased before use, so the five offsets are -30, -15, 0, 15
                    // and 30. For example, angle 0 gives shot yaws 150, 165, 180, 195 and 210.
                    FireAngle += 15;

                    float shotAngle = FireAngle + angle;
                    shotAngle += 180;

                    if (shotAngle >= 360)
                    {
                        shotAngle -= 360;
                    }
                    // Logs each shot's final yaw.
                    Debug.Log("Output Degrees " + shotAngle.ToString());

                    projectile.GetComponent<scr_projectile_shotgun>().projectile_angle = Quaternion.Euler(0, shotAngle, 0);
                    projectile.GetComponent<class_parentProjectile>().SetStats(getDmg(), stat_armorPierce);
                    projectile.GetComponent<class_parentProjectile>().SetRangeSmart(attack_range + 7, 2);
                }
            }
        }
    }
}
