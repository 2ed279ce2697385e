/*
 * Configures a slower ground-only mortar that attacks between 20 and 60 units. It passes 3 and 9f
 * to SetMultiStats and offers the arcaneTank upgrade.
 */
using UnityEngine;

public class scr_arcaneCannon: scr_artilleryMulti_Parent
{

    void Start(){
        attack_range = 60;
        attack_speed = 240;
        min_attackrange = 20;
        stat_dmg = 15; 
        stat_armorPierce = 2;
        towerType = "mortar"; // Mortar Type
        
        
        TowerBaseSettings();

        SetMultiStats(3, 9f);

        AddUpgrade("arcaneTank");
        groundOnly();
	}

}
