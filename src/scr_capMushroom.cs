/*
 * Sets up a mushroom tower with range 40 that plants six mushrooms through plantMushroom when
 * towerStart fires, and offers the deathMushroom upgrade.
 */
using UnityEngine;

public class scr_capMushroom : scr_parentMushroom
{
    // Start is called before the first frame update
    void Start()
    {
        attack_range = 40;
        attack_speed = 10;

        stat_dmg = 10;
        stat_armorPierce = 0;

        this.transform.rotation = Quaternion.Euler(0, 90, 0);
        mushroomCount = 6;
        towerType = "mushroom2";

        TowerBaseSettings();
        AddUpgrade("deathMushroom");

        towerStart = plantMushroom;
    }
}
