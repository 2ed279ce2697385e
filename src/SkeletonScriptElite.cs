/*
 * Builds a slow 150 hp, armor 2 enemy through genMobExt and marks it elite, so it costs 3 lives if
 * it leaks.
 */
using UnityEngine;

public class SkeletonScriptElite : baseClass_mob
{

	private Animation anim;
	
	
	void Start()
	{	
		genMobExt(150, speedslow, 2);
		addAbility("elite", 0, 0);
		anim = gameObject.GetComponent<Animation>();
	}
}
