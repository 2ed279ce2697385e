/*
 * Fast 180 hp air enemy flying at height 4; takes half fire and double earth damage.
 */
using UnityEngine;

public class scr_mob_ghast : baseClass_mob
{	
	void Start() {
		genMobExt(180, speedfast, 2);
		resistance["fire"] = 0.5f;
		resistance["earth"] = 2;
		setType("air");
		setFlightHeight(4);
	}
}
