/*
 * Sets up a 15 hp enemy at normal speed, registers it with the spawner list, then runs the shared
 * spawn effect and resistances.
 */
using UnityEngine;

public class SkeletonScript : baseClass_mob
{

	private Animation anim;
	
	
	void Start()
	{	
		hp = 15;
		lootGold = 2;
		movespeed = speednormal;
	
		anim = gameObject.GetComponent<Animation>();
        SpawnerController.pub_EnemyList.Add(this.gameObject);
        
        EffectSpawn();
        BaseResistances();
	}
}
