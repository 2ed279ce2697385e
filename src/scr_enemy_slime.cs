/*
 * Fast 45 hp enemy that takes half air damage; it registers itself and spawns its effects, then
 * overrides the air resistance.
 */
using UnityEngine;

public class scr_enemy_slime : baseClass_mob
{
	private Animation anim;

	void Start()
	{	
		hp = 45;
		lootGold = 2;
		movespeed = speedfast;
	
		anim = gameObject.GetComponent<Animation>();
        SpawnerController.pub_EnemyList.Add(this.gameObject);
        
        EffectSpawn();
        BaseResistances();
        resistance["air"] = 0.5f;
	}
}
