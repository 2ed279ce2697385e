/*
 * Fast 160 hp, armor 2 enemy worth 10 gold; takes half fire and double water damage.
 */
using UnityEngine;

public class scr_golemSand : baseClass_mob
{
	void Start()
	{	
		hp = 160;
		lootGold = 10;
		armor = 2;
		movespeed = speedfast;
        SpawnerController.pub_EnemyList.Add(this.gameObject);
        
        EffectSpawn();
        BaseResistances();
        resistance["fire"] = 0.5f;
        resistance["water"] = 2;
	}
}
