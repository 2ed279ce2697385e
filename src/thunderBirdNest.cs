using UnityEngine;

/// <summary>
/// Upgraded nest: three birds at higher damage.
/// </summary>
public class thunderBirdNest : parentEyrie
{
    // Start is called before the first frame update
    void Start()
    {
        attack_speed = 20;
        attack_range = 30;
        stat_dmg = 20;
        stat_armorPierce = 4;
        TowerBaseSettings();

        transform.rotation = Quaternion.Euler(0, 90, 0);

        setEyrieBasic();

        amount = 3;
    }

    
}
