/*
 * Shared enemy behaviour: setup, movement along the controller's path, armor and resistance
 * damage, timed slow, poison and stun effects, regeneration, loot and life loss. Subclasses set
 * hp, speed and armor in Start, directly or through genMobExt, and then run EffectSpawn (hp bar
 * and first waypoint) and BaseResistances (resistance table and maxHp); Update and TakeDmg rely on
 * both. The object adds itself to SpawnerController.pub_EnemyList and OnDestroy removes it.
 * Durations and counters tick by Gamecontroller.timeModifier each frame, so effect lengths are
 * frame counts scaled by that modifier.
 */
using System.Collections.Generic;
using UnityEngine;

public class baseClass_mob : MonoBehaviour
{
	private int path_position; //Will be incremented when target position is reached
	public float hp;
	public float maxHp;
	public int lootGold;
	public string targetType = "ground";
	public int armor;
	public GameObject float_text;
	public float movespeed;
	
	/// <summary>
	/// Slow, poison and stun durations count down in updateStatus; slow_multiplier stays at 0.5
	/// until slow runs out.
	/// </summary>
	protected float slow_duration;
	protected float slow_multiplier = 1.0f;
	
	protected float flightHeight;
	
	protected bool regen;
	protected float regenStrenght = 0.05f; // 0.05f = 5%
	/// <summary>
	/// regenCounter grows toward regenCap (20) between heals.
	/// </summary>
	protected float regenCounter;
	protected float regenCap = 20;
	
	protected float poisonDuration;
	/// <summary>
	/// poisonCounter triggers a poison tick each time it reaches poisonThreshold (30).
	/// </summary>
	protected float poisonCounter;
	protected float poisonThreshold = 30;
	// Scaling with maxHP
	private float poisonPercentageDMG = 0.02f; // 2%
	
	protected float stunDuration;
	
	public GameObject sfx_create;
	public GameObject sfx_damage;
	
	/// <summary>
	/// Preset speeds that subclasses copy into movespeed; the step per frame is movespeed times
	/// slow_multiplier times timeModifier.
	/// </summary>
	protected float speedfast = 0.25f;
	protected float speednormal = 0.15f;
	protected float speedslow = 0.1f;
	
	private GameObject hpBar;
	private Vector3 TargetPosition;

	/// <summary>
	/// Lives removed when this mob leaks; the elite ability sets it to 3.
	/// </summary>
	protected int lifeDmg = 1;
	
	// Resistances!
	protected Dictionary<string, float> resistance = new Dictionary<string, float>();
	
	/// <summary>
	/// Runs once per mob: Dictionary.Add throws on a key that already exists, so subclass
	/// resistance overrides belong after this call. It also copies the current hp into maxHp, so hp
	/// must be set first.
	/// </summary>
	public void BaseResistances() {
        sfx_damage = Resources.Load("sfx/mobExplosionDamage") as GameObject;
        
		resistance.Add("physical", 1f);
		resistance.Add("fire", 1f);
		resistance.Add("water", 1f);
		resistance.Add("earth", 1f);
		resistance.Add("air", 1f);

        maxHp = hp;
	}
	
	/// <summary>
	/// Armor minus pierce (floored at 0) is subtracted, the result is floored at 1, multiplied by
	/// the resistance for dmg_type if one exists, and rounded. Example: 20 dmg, armor 5, pierce 2,
	/// fire resistance 0.5 gives 20 - 3 = 17, then 8.5, which Mathf.Round turns into 8 (halves go
	/// to the even number). A resistance of 0 yields 0 damage, because the floor is applied before
	/// the multiplier.
	/// </summary>
	public void TakeDmg(float dmg, float armorPierce, string dmg_type) {
		float cumulativeArmor = this.armor;
		cumulativeArmor -= armorPierce;
		if (cumulativeArmor < 0) {
			cumulativeArmor = 0;
		}
		dmg -= cumulativeArmor;
		if (dmg < 1) {
			dmg = 1;
		}
		
		float multipierResistance = 1;
		if (resistance.ContainsKey(dmg_type)) {
			multipierResistance = resistance[dmg_type];
			dmg *= multipierResistance;
		}
		
		float outputDmg = (int) Mathf.Round(dmg);
		hp -= outputDmg;

        // A floating number showing the damage dealt appears 2 units above the mob.
        GameObject floater = Instantiate(float_text, new Vector3(transform.position.x, transform.position.y+2f, transform.position.z), Quaternion.identity);
        floater.GetComponent<scr_FloatText>().update_text(""+outputDmg);
		// On death, loot is paid and the object is destroyed; the return skips the bar update on
		// the dying mob.
		if (hp <= 0) {
			GrantLoot(lootGold);
			Destroy(this.gameObject);
			return;
		}
        hpBar.GetComponent<scr_hpBar>().barUpdate(hp, maxHp);
	}
	
	public void GrantLoot(int amount) {
		Gamecontroller.GainResource(amount, "gold");
	}

	void OnDestroy() {
		SpawnerController.pub_EnemyList.Remove(this.gameObject);
	}

	/// <summary>
	/// Plays the spawn effect, attaches an hp bar child scaled against this mob's X scale and
	/// turned to 180, and aims at waypoint path_position, which starts at 0.
	/// </summary>
	public void EffectSpawn() {
		Instantiate(sfx_create, new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y,
		this.gameObject.transform.position.z), Quaternion.Euler(-90,0,0));
		
		        // Spawn HP Bar
        GameObject prefabHpBar = Resources.Load("hp_bar") as GameObject;
        hpBar = Instantiate(prefabHpBar, this.transform);
        hpBar.GetComponent<scr_hpBar>().ScaleNormalize(transform.localScale.x);
        hpBar.GetComponent<scr_hpBar>().HpBarRotation(180);
        
        SetPath();
	}
	
	private void SetPath() {
		// The target is the current path point lifted by flightHeight, so flyers keep their
		// altitude while moving.
		TargetPosition = Gamecontroller.pathingArray[path_position];
		TargetPosition += new Vector3(0, flightHeight, 0);
	}
	/// <summary>
	/// Resets the target and the current Y, so a flyer starts at its height rather than climbing to
	/// it.
	/// </summary>
	protected void setFlightHeight(float height) {
		flightHeight = height;
		SetPath();
		this.transform.position = new Vector3(this.transform.position.x, height, this.transform.position.z);
	}
	
	/// <summary>
	/// Each frame: move toward the target unless stunned, tick the status effects, regenerate if
	/// enabled, then check for waypoint arrival and leaking.
	/// </summary>
	void Update() {
		float state_movespeed = this.movespeed;
		state_movespeed *= slow_multiplier;
		if (stunDuration <= 0) {
			this.transform.position = Vector3.MoveTowards(this.transform.position, TargetPosition, state_movespeed * Gamecontroller.timeModifier);
        }
        
		updateStatus();
		if (regen)
			effectRegen();

		// Within 1 unit of the target the mob advances to the next waypoint and faces by
		// pathingDirection: 0, 1 and 2 set Y rotation to 0, 270 and 90, with a matching hp bar
		// turn. pathingArray and pathingDirection must reach past every point hit before z exceeds
		// 196.
		if (Vector3.Distance(this.transform.position, TargetPosition) <= 1f) {
			path_position+=1;
			SetPath();
			if (Gamecontroller.pathingDirection[path_position] == 0) {
				transform.rotation = Quaternion.Euler(0, 0, 0);
				hpBar.GetComponent<scr_hpBar>().HpBarRotation(180);
			} 
			
			if (Gamecontroller.pathingDirection[path_position] == 1) {
				transform.rotation = Quaternion.Euler(0, 270, 0);
                hpBar.GetComponent<scr_hpBar>().HpBarRotation(270);
			}
			
			if (Gamecontroller.pathingDirection[path_position] == 2) {
				transform.rotation = Quaternion.Euler(0, 90, 0);
                hpBar.GetComponent<scr_hpBar>().HpBarRotation(90);
			}
			
		}
		
		// Past z 196 the mob counts as leaked: a damage effect plays at z 192, lifeDmg lives are
		// removed and the mob is destroyed with no loot.
		if (transform.position.z > 196) {
			Instantiate(sfx_damage, new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y+3,
			192), Quaternion.Euler(-90,0,0));
			Gamecontroller.playerLives -= lifeDmg;
			Destroy(this.gameObject);
		}
	}
	public void setType(string tp) {
		targetType = tp;
	}
	
	/// <summary>
	/// Common spawn sequence; stats must already be set, since BaseResistances copies hp into
	/// maxHp.
	/// </summary>
	protected void genMob() {
        SpawnerController.pub_EnemyList.Add(this.gameObject);
        
        EffectSpawn();
        BaseResistances();
	}
	protected void genMobExt(int tHP, float tSpeed, int Tarmor) {
		hp = tHP;
		movespeed = tSpeed;
		armor = Tarmor;
		
		genMob();
	}
	
	/// <summary>
	/// Only a longer duration replaces the current one, and shorter reapplications are ignored.
	/// Slow always halves speed, poison and stun only store durations, and unknown statuses do
	/// nothing.
	/// </summary>
	public void addStatus(string status, int duration) {
		// See if status needs to be re applied
		if (status == "slow" && duration > slow_duration) {
			slow_duration = duration;
			slow_multiplier = 0.5f;
		}
		
		if (status == "poison" && duration > poisonDuration) {
			poisonDuration = duration;
			
		}
		
		if (status == "stun" && duration > stunDuration) {
			stunDuration = duration;
		}
	}
	
	/// <summary>
	/// elite sets lifeDmg to 3; regen multiplies regenStrenght by Power, so Power 1 keeps 5% and
	/// Power 2 gives 10%. Power2 is not read.
	/// </summary>
	protected void addAbility(string AbilityName, int Power, int Power2) {
		if (AbilityName == "elite") {
			lifeDmg = 3;
		}
		if (AbilityName == "regen") {
			regen = true;
			regenStrenght *= Power;
		}
	}
	
	void updateStatus() {
		if (slow_duration > 0) { 
			slow_duration -= (1 * Gamecontroller.timeModifier);
			if (slow_duration <= 0) {
				slow_multiplier = 1f;
			}
		}
		
		// Example with timeModifier 1: every 30 frames a mob with maxHp 1100 takes 1100 * 0.02 + 2
		// + stat_poisonBonus = 24 plus the bonus, as earth damage with 999 pierce so armor is
		// ignored; earth resistance still applies.
		if (poisonDuration > 0) {
			poisonDuration -= (1 * Gamecontroller.timeModifier);
			
			poisonCounter += (1 * Gamecontroller.timeModifier);
			if (poisonCounter >= poisonThreshold) {
				poisonCounter -= poisonThreshold;
				float dmg = maxHp * poisonPercentageDMG;
				dmg += (2 + Gamecontroller.stat_poisonBonus);
				TakeDmg(dmg, 999, "earth");
			}
			
		}
		
		if (stunDuration > 0) {
			stunDuration -= (1 * Gamecontroller.timeModifier);
		}
		
		
	}
	
	/// <summary>
	/// Clamps to maxHp and refreshes the bar.
	/// </summary>
	protected void effectHeal(float healAmount) {
		hp += healAmount;
		if (hp > maxHp)
			hp = maxHp;
		hpBar.GetComponent<scr_hpBar>().barUpdate(hp, maxHp);
	}
	
	/// <summary>
	/// While damaged and not poisoned, heals maxHp times regenStrenght every 20 scaled ticks; for
	/// example, 1100 maxHp at 5% heals 55 per cycle. The counter pauses during poison.
	/// </summary>
	void effectRegen() {
		if (hp != maxHp && poisonDuration <= 0) {
			regenCounter += (1 * Gamecontroller.timeModifier);
			if (regenCounter >= regenCap) {
				effectHeal(maxHp * regenStrenght);
				regenCounter -= regenCap;
			}
		}
	}
	
	
}
