/*
 * Sets up a ground-only cryo tower with fixed stats. It registers MineralWater as its towerEnd
 * callback, which grants stat_gpIncome (2) gem points through dataBaseGems.
 */
using UnityEngine;

public class scr_cryocannon : scrParentCryo
{
    // Start is called before the first frame update

    public GameObject Projectile;
    public Transform turret;
    private float angle_base = 0f;
    int stat_gpIncome; 

    void Start()
    {
        attack_range = 35;
        attack_speed = 90;
        stat_dmg = 6;
        stat_armorPierce = 0;
        stat_gpIncome = 2;
        TowerBaseSettings();
        groundOnly();
        gameObject.GetComponent<Transform>().rotation = Quaternion.Euler(0f, 90f, 0f);
        towerEnd = MineralWater;
        // The text is built after stat_gpIncome is assigned, so it shows 2; moved above that
        // assignment, it would show 0.
        listStatus.Add(new Status("Gem Income","ability", "Generates " + stat_gpIncome.ToString() + "gempoint at end of round", "statusIcons/statusMine"));

    }

    void MineralWater()
    {
        gmController.GetComponent<dataBaseGems>().GainGemPoints(stat_gpIncome);
    }
}
