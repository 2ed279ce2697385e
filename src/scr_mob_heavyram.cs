/*
 * Elite 650 hp, armor 20 ram; an air resistance of 0 makes air hits deal 0 even after the floor of
 * 1.
 */
using UnityEngine;

public class scr_mob_heavyram : baseClass_mob
{
	void Start()
	{
		genMobExt(650, speedslow, 20);
		addAbility("elite", 0, 0);
		resistance["fire"] = 2f;
		resistance["earth"] = 0.5f;
		resistance["air"] = 0f; // immune to air
	}
}
