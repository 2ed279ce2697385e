/*
 * Sets up a 200 hp enemy that takes double air and half fire damage; the overrides come after
 * BaseResistances has filled the table.
 */
using UnityEngine;

public class EnemyDroid : baseClass_mob
{
	private Animation anim;

	void Start()
	{	
		hp = 200;
		lootGold = 2;
		movespeed = speednormal;
	
        SpawnerController.pub_EnemyList.Add(this.gameObject);
        
        EffectSpawn();
        BaseResistances();
        resistance["air"] = 2;
        resistance["fire"] = 0.5f;
	}
}
