using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Tower that fires piercing projectiles and also pays gem points at the end of each round through
/// the towerEnd hook.
/// </summary>
public class scr_tidal3 : class_parentTower
{

	public GameObject Projectile;
	
	public Transform turret;

	private float angle_base;
	private int stat_gpIncome;

	void Start()
	{
		//custom stat changes
		attack_range = 35;
		attack_speed = 40;
		stat_dmg = 15;
		stat_armorPierce = 0;
		// Gem points paid per round; the status text below reads this value, so set it before the
		// status is added.
		stat_gpIncome = 3;

		//BASIC STATS
		towerType = "tidalIndustry";
		MultiSet(9,4);		// Available Upgrade Paths
		// Runs after the custom stats above so the parent can read them when loading its defaults.
		TowerBaseSettings();// Load all the default Variables (damage etc); located in parent tower

		//ADVANCED STATS
		groundOnly();
	
		//rotation fix
		this.gameObject.GetComponent<Transform>().rotation = Quaternion.Euler(0, 90, 0);

		//func attack //SETTINGS
		towerEnd = new genericScript(MineralWater);

		listStatus.Add(new Status("Gem Income", "ability", "Generates " + stat_gpIncome.ToString() + 
		"gempoint at end of round", "statusIcons/statusMine"));

	}

	void MineralWater(){

		// Called once per round end via towerEnd, paying stat_gpIncome gem points.
		gmController.GetComponent<dataBaseGems>().GainGemPoints(stat_gpIncome);

	}
	
	

	



	void Update()
	{
		//dev stuffs
		parentUpdateHook();

		//ATTACK CHECK FIRE RATE
		if (TickAttackSpeed())
		{
			// A new volley starts only when the previous burst is used up; otherwise the remaining
			// shots are fired below.
			if (multiLeft <= 0)
			{

				GameObject target = FindTarget();
				if (target != null)
				{
					// These lines of code here simply rotate a turret to face a target.
					Vector3 targetDir = target.transform.InverseTransformPoint(transform.position);
					// Bearing from the target back to the tower, in the target's local frame, then
					// shifted by the target's yaw into world space.
					angle_base = Mathf.Atan2(targetDir.x, targetDir.z) * Mathf.Rad2Deg;
					angle_base += target.transform.eulerAngles.y;

					float computedAngle = angle_base; 
					// Adds 180 to face toward the target instead of away from it; a single
					// subtraction keeps results from 180 to 539 within 0 to 359.
					computedAngle += 180;

					if (computedAngle >= 360) { computedAngle -= 360; }

					turret.rotation = Quaternion.Euler(0, computedAngle, 0);
					


					InitMulti();
					fireWeapon();
					// The first shot of the burst counts against multiLeft, which InitMulti has
					// just set.
					multiLeft -= 1;
				}

			}
			else
			{

				if (MultiFire())
				{
					multiLeft -= 1;
					fireWeapon();


					if (multiLeft == 0)
					{
						// Resets the attack timer once the burst ends, so the next volley waits a
						// full attack cycle.
						attack_count = 0;
					}
				}

			}
		}

	}

	/// <summary>
	/// Burst shots reuse the angle from the last aim, so the whole volley flies the same heading
	/// even if the target moves.
	/// </summary>
	private void fireWeapon(){


				float computedAngle = angle_base; 
				computedAngle += 180;

				if (computedAngle >= 360) { computedAngle -= 360; }


				//spawn the projectile
				GameObject bullet = Instantiate(Projectile, attachmentPoint("weapon"), Quaternion.identity);

				//The Bullet instantiation happens here.
				//here we tell the bullet what to track and where to go.
				bullet.GetComponent<scr_projectileTidal>().projectile_angle = Quaternion.Euler(0, computedAngle, 0);

				bullet.GetComponent<class_parentProjectile>().SetStats(getDmg(), stat_armorPierce);
				// Range gets 12 extra units beyond attack range so shots can reach targets at the
				// edge.
				bullet.GetComponent<class_parentProjectile>().SetRangeSmart(attack_range + 12, 2);
				bullet.GetComponent<class_parentProjectile>().SetPierce(3);

	}


	
}
