/*
 * Sets up a 30 hp enemy with armor 99, so any unpierced hit under 100 damage is floored to 1 by
 * TakeDmg.
 */
using UnityEngine;

public class EnemySpectral : baseClass_mob
{
	private Animation anim;

	void Start()
	{	
		hp = 30;
		armor = 99;
		lootGold = 2;
		movespeed = speednormal;
		anim = gameObject.GetComponent<Animation>();
        SpawnerController.pub_EnemyList.Add(this.gameObject);
        
        EffectSpawn();
        BaseResistances();
	}	
}
