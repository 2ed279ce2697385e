/*
 * 20 hp unarmored enemy that halves fire damage and doubles water damage.
 */
using UnityEngine;

public class scr_mob_impi : baseClass_mob
{	
	void Start() {
		genMobExt(20, speednormal, 0);
		resistance["fire"] = 0.5f;
		resistance["water"] = 2;
	}
}
