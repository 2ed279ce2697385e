/*
 * 50 hp unarmored air unit that flies at height 3.5.
 */
using UnityEngine;

public class scr_enemy_doomSphere : baseClass_mob
{
	void Start() {
		genMobExt(50, speednormal, 0);
		setType("air");
		setFlightHeight(3.5f);
	}
}
