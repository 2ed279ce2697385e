/*
 * Base mortar tower. Start sets range 60, min_attackrange 20, damage 10 and armor pierce 2,
 * registers two upgrades and limits targeting to ground; Update then fires one scr_artilleryshell
 * at the enemy FindTarget returns whenever the attack timer is ready, turning the tower toward it
 * first.
 */
using UnityEngine;

public class scr_artilleryTower : class_parentTower {
	
	public GameObject projectile;
	public GameObject sfx_artillery;

	private int min_attackrange;
	// Use this for initialization
	void Start () {
		attack_range = 60;
		attack_speed = 300;
		min_attackrange = 20;
		stat_dmg = 10;
		stat_armorPierce = 2;
		towerType = "mortar";

		TowerBaseSettings();
		AddUpgrade("mortarTower2");
		AddUpgrade("rocket");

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
				// The shell reads the enemy's position only here, so it lands near where the enemy
				// stood when the shot was fired.
				projectile_instance.GetComponent<scr_artilleryshell>().GetTarget(enemy);
				projectile_instance.GetComponent<class_parentProjectile>().SetStats(getDmg(), stat_armorPierce);

				// The timer is reset only when a shot is fired; if no enemy is found, nothing is
				// reset.
				attack_count = 0;
			}

		}

	}
}
