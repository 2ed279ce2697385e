/*
 * Sets up a mushroom tower with range 60 that plants eight mushrooms through plantMushroom when
 * towerStart fires; it offers no upgrades.
 */
using UnityEngine;

public class scr_deathMushroom : scr_parentMushroom
{
    // Start is called before the first frame update
    void Start()
    {
        attack_range = 60;
        attack_speed = 10;

        stat_dmg = 10;
        stat_armorPierce = 0;

        this.transform.rotation = Quaternion.Euler(0, 90, 0);
        mushroomCount = 8;
        towerType = "mushroom3";

        TowerBaseSettings();

        towerStart = plantMushroom;
    }
}
