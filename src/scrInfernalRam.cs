/*
 * Elite, slow, 2200 hp, armor 22 mob that halves fire and air damage and doubles water damage.
 */
using UnityEngine;

public class scrInfernalRam : baseClass_mob
{
	void Start()
	{
		genMobExt(2200, speedslow, 22);
		resistance["fire"] = 0.5f;
		resistance["air"] = 0.5f;
		resistance["water"] = 2f; // burns in water
		addAbility("elite", 0, 0);
	}
}
