using UnityEngine;

/// <summary>
/// Homing projectile used by ancient towers; it always deals earth damage whatever the tower set.
/// </summary>
public class scr_projectile_ancient : class_parentProjectile
{

	// Start is called before the first frame update
	
	GameObject bullet_target;
	Vector3 target_position;
	public GameObject OnHitParticle;
    private float direction;
	
	void Start()
	{
		
		
	}
	
	public void GetTarget(GameObject targ){
		bullet_target = targ;
		// Fallback point at height 2, moved with the target and used once it is gone so the shot
		// still finishes its path.
		target_position = new Vector3(bullet_target.transform.position.x, 2,  bullet_target.transform.position.z);
		
	}
	
	void Update()
	{
        FunctionRange();

		if(bullet_target != null){
		target_position = new Vector3(bullet_target.transform.position.x, 2,  bullet_target.transform.position.z);
		transform.position = Vector3.MoveTowards(transform.position, target_position, projectile_speed * Gamecontroller.timeModifier);
		
		// Yaw comes from the target's local frame plus its own rotation, then turned 180 to face
		// it.
		Vector3 targetDir = bullet_target.transform.InverseTransformPoint(transform.position);
		float angle = Mathf.Atan2(targetDir.x, targetDir.z) * Mathf.Rad2Deg;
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
				mob.GetComponent<baseClass_mob>().TakeDmg(stat_dmg, stat_ap, "earth");
				Vector3 pos = new Vector3(mob.GetComponent<Transform>().position.x, 3, mob.GetComponent<Transform>().position.z);
				Instantiate(OnHitParticle, pos, Quaternion.identity);
           	 Destroy(gameObject);
        	}
    	}

}
