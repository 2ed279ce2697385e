/*
 * Second mortar tier. Compared with the first it has range 80 and damage 40, offers mortarTower3
 * as its upgrade, and fires scr_artilleryshell2, which flies faster and hits a wider area. Update
 * fires one shell at the FindTarget result each time the attack timer is ready.
 */
using UnityEngine;

public class scr_artilleryTower2 : class_parentTower {

	public GameObject projectile;
	public GameObject sfx_artillery;

	private int min_attackrange;
	// Use this for initialization
	void Start () {
		attack_range = 80;
		attack_speed = 300;
		stat_dmg = 40;
		stat_armorPierce = 2;
		min_attackrange = 20;
		towerType = "mortar";

		TowerBaseSettings();
		AddUpgrade("mortarTower3");

		groundOnly();
	}
	
	// Update is called once per frame
	void Update () {

		parentUpdateHook();

		if(TickAttackSpeed())
		{
			GameObject enemy = FindTarget(attack_range, min_attackrange);
			
			if (enemy != null)
			{
				// Tower position in the enemy's local frame, turned into a yaw by atan2, plus the
				// enemy's yaw, plus 90 degrees; enemy at yaw 0 with the tower along its +z gives
				// 90.
				Vector3 vecTarget = enemy.transform.InverseTransformPoint(transform.position);
				float angleFire = Mathf.Atan2 (vecTarget.x, vecTarget.z) * Mathf.Rad2Deg;
				angleFire += enemy.transform.eulerAngles.y;
				angleFire += 90;
				if(angleFire >= 360)
				{angleFire -= 360;}
				this.transform.rotation = Quaternion.Euler (0, angleFire, 0);


				Instantiate (sfx_artillery, attachmentPoint("weapon"), Quaternion.Euler (-25, angleFire + 90, 0));
				GameObject projectile_instance = Instantiate (projectile,  attachmentPoint("weapon"), Quaternion.Euler (-90, angleFire - 90, 0));
				// The shell reads the enemy's position only here, so a moving enemy can walk out
				// of the blast.
				projectile_instance.GetComponent<scr_artilleryshell2>().GetTarget(enemy);
				projectile_instance.GetComponent<class_parentProjectile>().SetStats(getDmg(), stat_armorPierce);

				// The timer is reset only when a shot is fired; with no enemy nothing is reset.
				attack_count = 0;
			}
			
		}
		
	}
}
