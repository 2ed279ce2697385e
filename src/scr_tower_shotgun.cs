/*
 * Entry tower of the shotgun line, with upgrades to minotaur and hydra. When TickAttackSpeed is
 * ready and FindTarget returns a mob, it zeroes attack_count, aims the turret and fires three
 * shotgun projectiles 20 degrees apart around the target's direction. Each has damage from getDmg
 * and range attack_range plus 5; stat_armorPierce is not set in this class.
 */
using UnityEngine;

public class scr_tower_shotgun : class_parentTower
{
    public GameObject Projectile;
    public Transform turret;

    // Start is called before the first frame update
    void Start()
    {
        attack_speed = 120;
        attack_range = 20;

        stat_dmg = 9;

        TowerBaseSettings();
        AddUpgrade("minotaur");
        AddUpgrade("hydra");
    }

    // Update is called once per frame
    void Update()
    {
        parentUpdateHook();

        if (TickAttackSpeed())
        {

            GameObject targ = FindTarget();


            if(targ != null)
            {
                attack_count = 0;

                float FireAngle = -40;

                // angle is the world yaw from the target toward the tower. Shots add 180 to face
                // the target, while the turret adds 270 and is pitched to -89.98 degrees.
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

                    // The offsets come out as -20, 0 and 20. For example, angle 180 gives 340, 360
                    // and 380, and the last becomes 20 after the wrap.
                    FireAngle += 20;

                    float shotAngle = FireAngle + angle;
                    shotAngle += 180;

                    if(shotAngle >= 360)
                    {
                        shotAngle -= 360;
                    }
                    Debug.Log("Output Degrees " + shotAngle.ToString());

                    projectile.GetComponent<scr_projectile_shotgun>().projectile_angle = Quaternion.Euler(0, shotAngle, 0);
                    projectile.GetComponent<class_parentProjectile>().SetStats(getDmg(), stat_armorPierce);
                    projectile.GetComponent<class_parentProjectile>().SetRangeSmart(attack_range + 5, 2);
                }
            }
        }
    }
}
