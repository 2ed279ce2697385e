using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Mushroom tower that plants 3 mushrooms and adds 3 to the shared poison bonus.
/// </summary>
public class scr_kombucha : scr_parentMushroom
{
    public GameObject projectile;

    // Start is called before the first frame update
    void Start()
    {
        attack_range = 30;
        attack_speed = 90;

        stat_dmg = 10;
        stat_armorPierce = 0;

        this.transform.rotation = Quaternion.Euler(0, 90, 0);
        mushroomCount = 3;
        towerType = "mushroom";

        TowerBaseSettings();

        towerStart = plantMushroom;


        // The bonus is a static on Gamecontroller, so each kombucha built adds another 3.
        Gamecontroller.stat_poisonBonus += 3;
    }

    public List<GameObject> turrets = new List<GameObject>();

    // Update is called once per frame
    void Update()
    {
        parentUpdateHook();
    }
}
