/*
 * 600 hp, armor 1 enemy taking double air and half earth damage; the overrides come after the base
 * resistance table exists.
 */
using UnityEngine;

public class scr_enemy_redDroid : baseClass_mob
{
	private Animation anim;

	void Start()
	{	
		hp = 600;
		lootGold = 2;
		movespeed = speednormal;
		armor = 1;
        SpawnerController.pub_EnemyList.Add(this.gameObject);
        
        EffectSpawn();
        BaseResistances();
        resistance["air"] = 2;
        resistance["earth"] = 0.5f;
	}
}
