/*
 * Base mushroom tower with range 20 that plants three mushrooms through plantMushroom when
 * towerStart fires.
 */
using UnityEngine;

public class scr_mushroomFarm : scr_parentMushroom
{
    // Start is called before the first frame update
    void Start()
    {
        attack_range = 20;
        attack_speed = 10;

        stat_dmg = 10;
        stat_armorPierce = 0;

        this.transform.rotation = Quaternion.Euler(0, 90, 0);
        mushroomCount = 3;
        towerType = "mushroom";

        TowerBaseSettings();

        towerStart = plantMushroom;

        // Offers two upgrade paths: mushroom2 and mushroomLab.
        AddUpgrade("mushroom2");
        AddUpgrade("mushroomLab");
    }
}
