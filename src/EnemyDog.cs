/*
 * Sets up a fast 30 hp enemy, registers it in the spawner's enemy list, then runs the shared spawn
 * effect and base resistances.
 */
using UnityEngine;

public class EnemyDog : baseClass_mob
{
	private Animation anim;

	void Start()
	{	
		hp = 30;
		lootGold = 2;
		movespeed = speedfast;
		anim = gameObject.GetComponent<Animation>();
        SpawnerController.pub_EnemyList.Add(this.gameObject);
        
        EffectSpawn();
        BaseResistances();
	}
}
