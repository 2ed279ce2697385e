using UnityEngine;

/// <summary>
/// Starter nest: two birds, upgrades to thunderNest.
/// </summary>
public class scr_Eyrie : parentEyrie
{
    // Start is called before the first frame update

    void Start()
    {
        attack_speed = 20;
        attack_range = 30;
        stat_dmg = 12;
        stat_armorPierce = 4;
        TowerBaseSettings();
        transform.rotation = Quaternion.Euler(0, 90, 0);
        setEyrieBasic();
        // amount is read only at round start in spawnBirds, so setting it after setEyrieBasic is
        // enough.
        amount = 2;

        AddUpgrade("thunderNest");
    }

    
}
