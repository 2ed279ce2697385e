/*
 * 1200 hp, armor 2 enemy that halves fire and water damage and doubles air damage.
 */
using UnityEngine;

public class scr_mob_shadow : baseClass_mob
{
	void Start()
	{	
		genMobExt(1200, speednormal, 2);
		resistance["fire"] = 0.5f;
		resistance["water"] = 0.5f;
		resistance["air"] = 2;
	}
}
