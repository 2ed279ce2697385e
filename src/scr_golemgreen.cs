/*
 * Slow 200 hp, armor 5 enemy worth 10 gold; takes double fire and half earth damage.
 */
using UnityEngine;

public class scr_golemgreen : baseClass_mob
{
	void Start()
	{	
		hp = 200;
		lootGold = 10;
		armor = 5;
		movespeed = speedslow;
        SpawnerController.pub_EnemyList.Add(this.gameObject);
        
        EffectSpawn();
        BaseResistances();
        resistance["fire"] = 2;
        resistance["earth"] = 0.5f;
	}
}
