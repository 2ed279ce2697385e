/*
 * This homing shot deals physical damage to the first Mob collider it touches when CheckHit
 * allows, then destroys itself. GetTarget must be called right after spawning. While the target
 * lives, the shot follows its position at height 2 and faces it. Once the target is gone, it flies
 * to the last stored point. Movement per frame scales with Gamecontroller.timeModifier.
 */
using UnityEngine;

public class scr_projectileBullet : class_parentProjectile
{

	// Start is called before the first frame update
	float speed = 2;
	GameObject bullet_target;
	Vector3 target_position;
	public GameObject OnHitParticle;
    private float direction;
	
	void Start()
	{
		
		
	}
	
	public void GetTarget(GameObject targ){
		bullet_target = targ;
		// Keeps the target's last position at height 2 as a destination if it dies before impact.
		target_position = new Vector3(bullet_target.transform.position.x, 2,  bullet_target.transform.position.z);
		
	}
	
	void Update()
	{
        // FunctionRange runs every frame, before any movement.
        FunctionRange();

		if(bullet_target != null){
		target_position = new Vector3(bullet_target.transform.position.x, 2,  bullet_target.transform.position.z);
		transform.position = Vector3.MoveTowards(transform.position, target_position, projectile_speed * Gamecontroller.timeModifier);
		
		Vector3 targetDir = bullet_target.transform.InverseTransformPoint(transform.position);
		float angle = Mathf.Atan2(targetDir.x, targetDir.z) * Mathf.Rad2Deg;
		// Adding the target's yaw turns the local bearing from target to shot into a world
		// bearing, and +180 flips it to point from shot to target. For example, local 90 with yaw
		// 45 gives 315.
		angle = angle + bullet_target.transform.eulerAngles.y;
		angle = angle + 180;
		if(angle >= 360f){
			angle = angle - 360f;
		}
		transform.rotation = Quaternion.Euler(0f,angle,0f);
		
		}else{

			transform.position = Vector3.MoveTowards(transform.position,  target_position, projectile_speed * Gamecontroller.timeModifier);

		}
	}

    

	void OnTriggerEnter(Collider other){
		//recieve damage from player attack
        	if(other.tag == "Mob" && CheckHit()){
                GameObject mob = other.gameObject;
				// Damage type is fixed to "physical".
				mob.GetComponent<baseClass_mob>().TakeDmg(stat_dmg, stat_ap, "physical");
				Vector3 pos = new Vector3(mob.GetComponent<Transform>().position.x, 3, mob.GetComponent<Transform>().position.z);
				Instantiate(OnHitParticle, pos, Quaternion.identity);
           	 Destroy(gameObject);
        	}
    	}
}
