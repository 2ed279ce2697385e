/*
 * Elite 250 hp, armor 4 enemy that halves fire damage and doubles water damage.
 */
using UnityEngine;

public class scr_mob_implord : baseClass_mob
{	
	void Start() {
		genMobExt(250, speednormal, 4);
		resistance["fire"] = 0.5f;
		resistance["water"] = 2;
		addAbility("elite", 0, 0);
	}
}
