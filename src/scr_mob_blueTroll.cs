/*
 * Elite, slow, 400 hp, armor 1 regenerating troll that takes half water and double air damage.
 */
using UnityEngine;

public class scr_mob_blueTroll : baseClass_mob
{
	void Start()
	{
		genMobExt(400, speedslow, 1);
		resistance["water"] = 0.5f;
		resistance["air"] = 2;
		addAbility("elite", 0, 0);
		addAbility("regen", 1, 0);
	}
}
