/*
 * 30 hp regenerating enemy that takes half earth and double fire damage.
 */
using UnityEngine;

public class scr_gremor : baseClass_mob
{	
	void Start() {
		genMobExt(30, speednormal, 0);
		resistance["earth"] = 0.5f;
		resistance["fire"] = 2;
		addAbility("regen", 1, 0);
	}
}
