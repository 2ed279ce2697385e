/*
 * A tower that fires a volley of waveAmount shells, spaced waveDelay ticks apart, at the spot
 * where it found an enemy. Update runs in two modes: while a volley is running it only counts the
 * delay and fires, and otherwise it ticks the attack timer and asks FindTarget for a new enemy.
 * SetMultiStats sets the volley size and delay.
 */
using UnityEngine;

public class scr_artilleryMulti_Parent : class_parentTower {

	public GameObject projectile;
	public GameObject sfx_artillery;

	protected int min_attackrange;
	protected float waveDelay;
	protected float waveCounter;
	protected int waveAmount;
	protected int waveLeft;
	bool waveStarted;
	Vector3 aimPos;

	float angleFire;

	protected void SetMultiStats(int waves, float delay)
	{
		waveAmount = waves;
		waveLeft = 0;
		waveDelay = delay;
	}

	// Update is called once per frame
	void Update () {

		parentUpdateHook();

		if(waveStarted)
		{
			waveCounter += 1 * Gamecontroller.timeModifier;

			if(waveCounter >= waveDelay)
			{
				// Subtracting instead of zeroing keeps leftover time, so spacing stays even when
				// the time modifier does not divide the delay exactly.
				waveCounter -= waveDelay;
				waveLeft--;
				Instantiate (sfx_artillery, attachmentPoint("weapon"), Quaternion.Euler (-25, angleFire + 90, 0));
				GameObject projectile_instance = Instantiate (projectile,  attachmentPoint("weapon"), Quaternion.Euler (0, 0, 0));
				// Every shell in the volley aims at the position stored when the volley began, not
				// at the enemy's current position.
				projectile_instance.GetComponent<scr_projectileArt_generic>().GetTarget(aimPos);
				projectile_instance.GetComponent<class_parentProjectile>().SetStats(getDmg(), stat_armorPierce);
				if(waveLeft == 0)
				{waveStarted = false;}
			}
		}
		else if(TickAttackSpeed())
		{
			GameObject enemy = FindTarget(attack_range, min_attackrange);

			if (enemy != null)
			{
				// Expresses the tower's position in the enemy's local frame; atan2 turns that into
				// a yaw, the enemy's yaw makes it a world yaw, and 90 degrees is added. Example:
				// enemy at yaw 0 with the tower straight along its +z gives 0 + 0 + 90 = 90.
				Vector3 vecTarget = enemy.transform.InverseTransformPoint(transform.position);
				angleFire = Mathf.Atan2 (vecTarget.x, vecTarget.z) * Mathf.Rad2Deg;
				angleFire += enemy.transform.eulerAngles.y;
				angleFire += 90;
				// One subtraction only, so the result can still range from -90 to 270; Euler
				// accepts either.
				if(angleFire >= 360)
				{angleFire -= 360;}
				this.transform.rotation = Quaternion.Euler (0, angleFire, 0);
				aimPos = enemy.transform.position;

				waveStarted = true;
				// The first shell fires after one full waveDelay, because the counter starts at 0.
				waveLeft = waveAmount;
				waveCounter = 0;
				attack_count = 0;
			}

		}
		
	}
}
