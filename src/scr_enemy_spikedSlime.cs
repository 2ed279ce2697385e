/*
 * 60 hp, armor 3 enemy taking half air damage; with armor 3, an unpierced hit of 4 physical damage
 * deals 1.
 */
using UnityEngine;

public class scr_enemy_spikedSlime : baseClass_mob
{
	private Animation anim;

	void Start()
	{	
		hp = 60;
		armor = 3;
		lootGold = 2;
		movespeed = speednormal;
	
		anim = gameObject.GetComponent<Animation>();
        SpawnerController.pub_EnemyList.Add(this.gameObject);
        
        BaseResistances();
        resistance["air"] = 0.5f;
        EffectSpawn();
	}
}
