/*
 * Elite, slow, 250 hp, armor 15 ram; air hits deal 0, fire damage is doubled and earth damage
 * halved.
 */
using UnityEngine;

public class scr_ram : baseClass_mob
{
	void Start()
	{
		genMobExt(250, speedslow, 15);
		addAbility("elite", 0, 0);
		resistance["fire"] = 2f;
		resistance["earth"] = 0.5f;
		resistance["air"] = 0f; // immune to air
	}
}
