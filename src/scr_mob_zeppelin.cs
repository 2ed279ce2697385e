/*
 * Elite, slow, 220 hp, armor 2 air unit flying at height 1.
 */
using UnityEngine;

public class scr_mob_zeppelin : baseClass_mob
{	
	void Start() {
		genMobExt(220, speedslow, 2);
		addAbility("elite", 0, 0);
		setType("air");
		setFlightHeight(1);
	}
}
