/*
 * Fastest mortar shell with a 9-unit blast. GetTarget must run right after spawning to fix a
 * scattered landing point and turn the base gravity into a per-tick vertical speed. Update moves
 * the shell horizontally at 2 per tick, climbing until half the distance is covered and sinking
 * after that.
 */
using UnityEngine;

public class scr_artilleryshell3 : class_parentProjectile {
	
	GameObject bullet_target;
	
	public GameObject sfx;
	public GameObject sfx_hit;
	Vector3 target_position;
	float scatter_x;
	float scatter_z;
	float speed = 2;
	float gravity = 15f;
	float tickchange;
	
	public void GetTarget(GameObject targ)
	{
		bullet_target = targ;		
		target_position = new Vector3(bullet_target.transform.position.x, 2, bullet_target.transform.position.z);
		// Int overload of Random.Range excludes the maximum, so each offset is a whole number from
		// -7 to +6.
		scatter_x = target_position.x - 7 + Random.Range(0, 14);
		scatter_z = target_position.z - 7 + Random.Range(0, 14);
		// Ticks to the top of the arc: 40 units gives 40 / 2 / 2 = 10 ticks.
		tickchange = Vector2.Distance(new Vector2(transform.position.x, transform.position.z), new Vector2(scatter_x, scatter_z));
		tickchange /=2;
		tickchange /= speed;
		// Spreads 15 units of climb over those ticks, here 1.5 per tick, so the peak height does
		// not depend on distance.
		gravity /= tickchange;
	}
	// Update is called once per frame
	void Update () {
		// Horizontal travel stops at the scatter point, reached at about launch height; the shell
		// then drops straight down.
		transform.position = Vector3.MoveTowards (transform.position, new Vector3 (scatter_x, transform.position.y, scatter_z), speed * Gamecontroller.timeModifier);
		tickchange -= 1 * Gamecontroller.timeModifier;
		if (tickchange <= 0){
			transform.position = new Vector3 (transform.position.x, transform.position.y - (gravity * Gamecontroller.timeModifier), transform.position.z);
		}
		else{
			transform.position = new Vector3 (transform.position.x, transform.position.y + (gravity * Gamecontroller.timeModifier), transform.position.z);
		}
		
		if(transform.position.y <= 0)
		{
			// The ground effect sits at 0.5 rather than 0; damage and hit effects reach enemies
			// within 9 units.
			Instantiate(sfx, new Vector3(transform.position.x, 0.5f, transform.position.z), Quaternion.identity);
			FunctionApplyAoEDamage(stat_dmg, "physical", stat_ap, transform.position, 9);
			FunctionApplyOnHitSFX(transform.position, 9, sfx_hit, 3);
			Destroy(this.gameObject);
		}
	}
}
