/*
 * 1100 hp mob that takes double fire and half water damage and regenerates 5% of max hp per cycle.
 */
using UnityEngine;

public class scrMobDarkGrass : baseClass_mob
{
	void Start()
	{
		genMobExt(1100, speednormal, 0);
		resistance["fire"] = 2f;
		resistance["water"] = 0.5f;
		addAbility("regen", 1, 1);
	}
}
