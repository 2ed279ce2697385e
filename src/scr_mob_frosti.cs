/*
 * 20 hp unarmored enemy that halves water damage and doubles earth damage.
 */
using UnityEngine;

public class scr_mob_frosti : baseClass_mob
{	
	void Start() {
		genMobExt(20, speednormal, 0);
		resistance["water"] = 0.5f;
		resistance["earth"] = 2;
	}
}
