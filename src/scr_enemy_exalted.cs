/*
 * 1000 hp, armor 10 enemy that halves air and earth damage. BaseResistances runs before
 * EffectSpawn here, which works because neither call depends on the other.
 */
using UnityEngine;

public class scr_enemy_exalted : baseClass_mob
{
	private Animation anim;

	void Start()
	{	
		hp = 1000;
		armor = 10;
		lootGold = 2;
		movespeed = speednormal;
	
		anim = gameObject.GetComponent<Animation>();
        SpawnerController.pub_EnemyList.Add(this.gameObject);
        
        BaseResistances();
        resistance["air"] = 0.5f;
        resistance["earth"] = 0.5f;
        EffectSpawn();
	}
}
