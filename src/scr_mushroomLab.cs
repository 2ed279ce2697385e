/*
 * Mushroom tower that plants three mushrooms at towerStart. Every frame after parentUpdateHook, it
 * also fires a homing projectile at a target within attack_range whenever TickAttackSpeed reports
 * ready.
 */
using UnityEngine;

public class scr_mushroomLab : scr_parentMushroom
{
    public GameObject projectile;


    // Start is called before the first frame update
    void Start()
    {
        attack_range = 25;
        attack_speed = 90;

        stat_dmg = 10;
        stat_armorPierce = 0;

        this.transform.rotation = Quaternion.Euler(0, 90, 0);
        mushroomCount = 3;
        towerType = "mushroom";

        TowerBaseSettings();

        towerStart = plantMushroom;

        AddUpgrade("kombucha");

        // Both calls run in every lab's Start. The static poison bonus grows by 3 for each lab,
        // and IncreaseBuildCost is called with 50 for mushroomLab's _goldCost each time.
        Gamecontroller.stat_poisonBonus += 3;
        Gamecontroller.IncreaseBuildCost("mushroomLab", "_goldCost", 50);
    }

    // Update is called once per frame
    void Update()
    {
        parentUpdateHook();

        if (TickAttackSpeed())
        {
            GameObject targ = FindTarget(attack_range);

            if (targ != null)
            {
                attack_count = 0;

                GameObject projectile_obj = Instantiate(projectile, attachmentPoint("weapon"), Quaternion.identity);

                projectile_obj.GetComponent<genericProjectile>().GetTarget(targ);
                projectile_obj.GetComponent<class_parentProjectile>().SetStats(getDmg(), stat_armorPierce);
                // Projectile range is attack_range plus 12.
                projectile_obj.GetComponent<class_parentProjectile>().SetRangeSmart(attack_range + 12, 2);

            }
        }
    }
}
