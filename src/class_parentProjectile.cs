/*
 * Shared base for projectiles. Towers hand it damage and armor pierce through SetStats after
 * spawning it, and subclasses call its helpers to apply area damage, status effects and hit
 * effects to every enemy in SpawnerController.pub_EnemyList within a radius. It also offers a
 * lifetime countdown (SetRangeSmart once, then FunctionRange each frame), a one-shot hit guard and
 * a per-object pierce memory.
 */
using UnityEngine;

public class class_parentProjectile : MonoBehaviour {

	protected float stat_dmg;
	protected float stat_ap;
	public string dmgType;
	
	protected float projectile_range;
	protected float projectile_speed;

	protected bool hasHit;

	protected System.Collections.Generic.List<GameObject> listPierce;
	protected int pierceHits;
	protected bool piercingProjectile;

	/// <summary>
	/// Must run before PierceHit, which otherwise reads a null list.
	/// </summary>
	public void SetPierce(int amount)
	{
		listPierce = new System.Collections.Generic.List<GameObject>();
		pierceHits = amount;
		piercingProjectile = true;
	}

	/// <summary>
	/// Returns true the first time a given object is seen and false on repeats, so each enemy
	/// counts once per projectile.
	/// </summary>
	protected bool PierceHit(GameObject hit)
	{
		if(listPierce.Contains(hit))
		{return false;}
		else
		{
			listPierce.Add(hit);
			return true;
		}
	}

	public void FunctionApplyAoEDamage(float dmg, string dmg_type, float armorPierce, Vector3 position, float aoeRange)
	{
		// Distance is measured in 3D, so any height gap between position and an enemy counts
		// against aoeRange.
		foreach (GameObject enemy in SpawnerController.pub_EnemyList)
		{
			if(Vector3.Distance(position, enemy.transform.position) <= aoeRange)
			{
				enemy.GetComponent<baseClass_mob>().TakeDmg(dmg, armorPierce, dmg_type);
			}
		}
	}
	
	public void FunctionApplyAoEEffect(int duration, string status, Vector3 position, float aoeRange)
	{
		foreach (GameObject enemy in SpawnerController.pub_EnemyList)
		{
			if(Vector3.Distance(position, enemy.transform.position) <= aoeRange)
			{
				enemy.GetComponent<baseClass_mob>().addStatus(status, duration);
			}
		}
	}
	
	public void FunctionApplyOnHitSFX(Vector3 position, float aoeRange, GameObject obj_sfx, float height)
	{
		foreach (GameObject enemy in SpawnerController.pub_EnemyList)
		{
			if(Vector3.Distance(position, enemy.transform.position) <= aoeRange)
			{
						// Placed at the enemy's x and z but at the fixed height passed in.
						Instantiate(obj_sfx, new Vector3(enemy.transform.position.x, height, enemy.transform.position.z), Quaternion.identity);
			}
		}
	}
	
	public void SetStats(float setDmg, float setAp)
	{
		stat_dmg = setDmg;
		stat_ap = setAp;
	}
	
	public void SetRangeSmart(float tRange, float tSpeed)
	{
		projectile_speed = tSpeed;
		// Turns distance into a lifetime in ticks: range 60 at speed 2 gives 30 ticks.
		projectile_range = tRange / projectile_speed;
	}
	
	protected void FunctionRange()
	{
		// Counts down by the time modifier and destroys the projectile once the count reaches 0 or
		// below.
		projectile_range -= 1 * Gamecontroller.timeModifier;
		
		if(projectile_range <= 0)
		{
			Destroy(this.gameObject);
		}
	}
	
	protected bool CheckTargeting(string targetType, GameObject enemy)
	{
		bool validTarget = false;
		
		// Exact, case-sensitive string match.
		if(enemy.GetComponent<baseClass_mob>().targetType == targetType)
		{
			validTarget = true;
		}
		return validTarget;
	}
	
	protected bool CheckHit()
	{
		// Returns true on the first call only; every later call returns false.
		if(hasHit)
		{return false;}
		hasHit = true;
		return true;
	}

}
