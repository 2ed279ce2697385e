/*
 * Ground-only tower. Whenever an attack is ready and any target exists, it fires twelve ice
 * projectiles from its own position in a full ring. The target only triggers the volley; the shots
 * are not aimed at it.
 */
using UnityEngine;

public class scr_tower_icevillage : class_parentTower
{
    public GameObject projectile;

    // Start is called before the first frame update
    void Start()
    {
        attack_range = 20;
        attack_speed = 170;

        stat_dmg = 4;
        stat_armorPierce = 0;

        TowerBaseSettings();
        AddUpgrade("iceTower2");
        
        groundOnly();
    }

    // Update is called once per frame
    void Update()
    {
        parentUpdateHook();
        
        // With no braces, the second if is the body of the first, so FindTarget runs only when the
        // attack is ready.
        if (TickAttackSpeed())
        if (FindTarget() != null)
        {
                attack_count = 0;

                float FireAngle = 0;

                for (int i = 0; i < 12; i++)
                {
                    // FireAngle is increased before use, giving yaws 30, 60 and so on up to 360,
                    // which is the same direction as 0.
                    FireAngle += 30;

                    GameObject projectile_obj = Instantiate(projectile, this.transform.position, Quaternion.identity);

                    projectile_obj.GetComponent<scr_projectile_ice>().projectile_angle = Quaternion.Euler(0, FireAngle, 0);
                    // Range is attack_range plus 6.
                    projectile_obj.GetComponent<class_parentProjectile>().SetRangeSmart(attack_range + 6, 2);
                    projectile_obj.GetComponent<class_parentProjectile>().SetStats(getDmg(), stat_armorPierce);
                }
        }
    }
}
