/*
 * Mortar shell that flies toward a randomly scattered point near its target and explodes at ground
 * height. GetTarget must run right after spawning: it fixes the landing x and z and turns the base
 * gravity into a per-tick vertical speed. Update then moves the shell horizontally at a fixed
 * speed, climbing for the first half of the flight and sinking afterwards.
 */
using UnityEngine;

public class scr_artilleryshell : class_parentProjectile {
	
	GameObject bullet_target;
	
	public GameObject sfx;
	public GameObject sfx_hit;
	Vector3 target_position;
	float scatter_x;
	float scatter_z;
	float speed = 1f;
	float gravity = 15f;
	float tickchange;

	public void GetTarget(GameObject targ)
	{
		bullet_target = targ;		
		target_position = new Vector3(bullet_target.transform.position.x, 2, bullet_target.transform.position.z);
		// Random.Range with int arguments excludes the maximum, so each offset is a whole number
		// from -7 to +6.
		scatter_x = target_position.x - 7 + Random.Range(0, 14);
		scatter_z = target_position.z - 7 + Random.Range(0, 14);
		// Half the horizontal distance divided by speed is the number of ticks to the top of the
		// arc; 40 units at speed 1 gives 20 ticks.
		tickchange = Vector2.Distance(new Vector2(transform.position.x, transform.position.z), new Vector2(scatter_x, scatter_z));
		tickchange /=2;
		tickchange /= speed;
		// Climbing gravity per tick for that many ticks always adds 15 units of height: 15 / 20 =
		// 0.75 per tick over 20 ticks.
		gravity /= tickchange;
	}
	// Update is called once per frame
	void Update () {
		// MoveTowards stops at the scatter point, which the shell reaches at about launch height;
		// it then sinks straight down until y is 0.
		transform.position = Vector3.MoveTowards (transform.position, new Vector3 (scatter_x, transform.position.y, scatter_z), speed * Gamecontroller.timeModifier);
		tickchange -= 1 * Gamecontroller.timeModifier;
		if (tickchange <= 0){
			transform.position = new Vector3 (transform.position.x, transform.position.y - (gravity * Gamecontroller.timeModifier), transform.position.z);
		}
		else{
			transform.position = new Vector3 (transform.position.x, transform.position.y + (gravity * Gamecontroller.timeModifier), transform.position.z);
		}

		// Impact: ground effect, physical damage to enemies within 6 units, a hit effect above
		// each of them, then the shell is removed.
		if(transform.position.y <= 0)
		{
			Instantiate(sfx, new Vector3(transform.position.x, 0, transform.position.z), Quaternion.identity);
			FunctionApplyAoEDamage(stat_dmg, "physical", stat_ap, transform.position, 6);
			FunctionApplyOnHitSFX(transform.position, 6, sfx_hit, 3);
			Destroy(this.gameObject);
		}
	}
}
