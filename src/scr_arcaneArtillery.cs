/*
 * Configures a ground-only mortar that attacks between 20 and 60 units, and passes 9 and 6f to
 * SetMultiStats.
 */
using UnityEngine;

public class scr_arcaneArtillery: scr_artilleryMulti_Parent
{

    void Start(){
        attack_range = 60;
        attack_speed = 180;
        min_attackrange = 20;
        stat_dmg = 20; 
        towerType = "mortar"; // Mortar Type
        stat_armorPierce = 2;
        
        TowerBaseSettings();

        SetMultiStats(9, 6f);
        groundOnly();
	}

}
