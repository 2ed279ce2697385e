/*
 * Configurable mortar shell used by the volley tower: it aims at a fixed position rather than an
 * enemy, and its speed, gravity, scatter width and blast radius are inspector fields. GetTarget
 * must run right after spawning to pick the landing point and scale gravity. Update then climbs
 * for half the flight, sinks, and explodes at ground height.
 */
using UnityEngine;

public class scr_projectileArt_generic : class_parentProjectile {
	
	GameObject bullet_target;
	
	public GameObject sfx;
	public GameObject sfx_hit;
	Vector3 target_position;
	float scatter_x;
	float scatter_z;
	public float speed = 1f;
	public float gravity = 15f;
	float tickchange;
	public float scatterAmount;
	public float AoE;

	public void GetTarget(Vector3 targetPos)
	{
		float radius = scatterAmount / 2f;
		target_position = new Vector3(targetPos.x, 2, targetPos.z);
		// Float overload of Random.Range includes both ends, so scatterAmount 10 gives offsets
		// from -5 to +5, and 0 lands exactly on the target.
		scatter_x = target_position.x - radius + Random.Range(0, scatterAmount);
		scatter_z = target_position.z - radius + Random.Range(0, scatterAmount);
		// Ticks to the top of the arc: horizontal distance / 2 / speed, so 40 units at speed 1
		// gives 20 ticks.
		tickchange = Vector2.Distance(new Vector2(transform.position.x, transform.position.z), new Vector2(scatter_x, scatter_z));
		tickchange /=2;
		tickchange /= speed;
		// Dividing gravity by those ticks makes the total climb equal its starting value; 15 over
		// 20 ticks is 0.75 per tick.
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
			Instantiate(sfx, new Vector3(transform.position.x, 0, transform.position.z), Quaternion.identity);
			// Damage and hit effects use the same AoE radius, so every damaged enemy also gets an
			// effect.
			FunctionApplyAoEDamage(stat_dmg, "physical", stat_ap, transform.position, AoE);
			FunctionApplyOnHitSFX(transform.position, AoE, sfx_hit, 3);
			Destroy(this.gameObject);
		}
	}
}
