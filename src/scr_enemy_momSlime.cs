/*
 * Fast 500 hp elite slime taking half air damage; genMobExt runs first, so the resistance table
 * already exists for the override.
 */
using UnityEngine;

public class scr_enemy_momSlime : baseClass_mob
{
	private Animation anim;

	void Start()
	{	
		genMobExt(500, speedfast, 0);

		anim = gameObject.GetComponent<Animation>();
        resistance["air"] = 0.5f;
        addAbility("elite", 0, 0);
	}
}
