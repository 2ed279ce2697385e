/*
 * Elite, slow, 1400 hp, armor 10 air unit flying at height 1; takes half fire and double water
 * damage.
 */
using UnityEngine;

public class scr_doomZep : baseClass_mob
{	
	void Start() {
		genMobExt(1400, speedslow, 10);
		addAbility("elite", 0, 0);
		setType("air");
		setFlightHeight(1);
		resistance["fire"] = 0.5f;
		resistance["water"] = 2;
	}
}
