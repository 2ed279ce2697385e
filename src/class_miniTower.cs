/*
 * A secondary tower component that keeps its own attack timer, range, damage, armor pierce and
 * list of allowed target types, and picks targets from SpawnerController.pub_EnemyList. Stats come
 * either from parentSetStats or from setStats, where a range of 0 falls back to the attack_range
 * of the class_parentTower on parentObj. Callers poll CheckAttackSpeed each frame and must call
 * ResetAs after a shot, because the counter is never cleared on its own.
 */
using UnityEngine;

public class class_miniTower : MonoBehaviour {

	public GameObject parentObj;

	protected float attackSpeed;
	protected float attackCounter;
	
	protected float attackRange;
	
	protected int attackDmg;
	protected int stat_ap;
	
	/// <summary>
	/// Strings matched against baseClass_mob.targetType; setStats puts "ground" and "air" in it.
	/// </summary>
	public System.Collections.Generic.List<string> targetList = new System.Collections.Generic.List<string>();
	
	public GameObject attachmentPointBase;
	public GameObject attachmentPointTop;
	public GameObject attachmentPointWeapon;
	
	protected bool CheckAttackSpeed()
	{
		bool ready = false;
		
		// Advances by the time modifier on every call, so with modifier 1 and attackSpeed 60 it
		// turns ready on the 60th call and stays ready until ResetAs.
		attackCounter += 1 * Gamecontroller.timeModifier;
		
		if(attackCounter >= attackSpeed)
		{ready = true;}
		
		return ready;
	}
	
	public void parentSetStats(int range, int dmg, int ap, int ast)
	{
		attackDmg = dmg;
		attackRange = range;
		attackSpeed = ast;
		stat_ap = ap;
		
		Debug.Log("Mini tower created with: Range: " + attackRange.ToString() + " DMG: " + attackDmg.ToString() + " Attack Speed :" + attackSpeed.ToString());
	}
	
	protected void ResetAs()
	{
		attackCounter = 0;
	}
	
	/// <summary>
	/// Returns the first enemy in list order that is both in range and of an allowed type, not the
	/// nearest one; returns null when none qualifies or the list is empty.
	/// </summary>
	public GameObject FindTarget()
	{
		GameObject target = null;
		foreach (GameObject enemy in SpawnerController.pub_EnemyList)
		{
			if(Vector3.Distance(gameObject.transform.position, enemy.transform.position) <= attackRange && targetList.Contains(enemy.GetComponent<baseClass_mob>().targetType))
			{
				target = enemy;
				break;
			}
		}
		return target;
	}

	public void setAirTargeting(bool air)
	{
		// Removing one type leaves the other, so true means air only and false means ground only;
		// List.Remove drops a single occurrence.
		if(air){targetList.Remove("ground");}
		else{targetList.Remove("air");}
	}

	public void addTargeting(string type)
	{
		if(!targetList.Contains(type))
		{
			targetList.Add(type);
		}
	}
	
	protected void setStats(float range, int dmg, int armorPierce, float attackSPEED)
	{

		// A range of exactly 0 means inherit the parent tower's range, which needs parentObj to be
		// set.
		if(range == 0)
		{attackRange = parentObj.GetComponent<class_parentTower>().attack_range;}
		else
		{attackRange = range;}
		
		attackDmg = dmg;
		stat_ap = armorPierce;
		attackSpeed = attackSPEED;
		targetList.Add("ground");
		targetList.Add("air");
	}

	public Vector3 attachmentPoint(string point)
	{
		// Falls back to the tower's own position when the name is not one of the three, or when
		// the matching object is unassigned.
		Vector3 returnvec = transform.position;		
		
		if(point == "base"){if(attachmentPointBase != null){returnvec = attachmentPointBase.transform.position;}}
		if(point == "top"){if(attachmentPointTop != null){returnvec = attachmentPointTop.transform.position;}}
		if(point == "weapon"){if(attachmentPointWeapon != null){returnvec = attachmentPointWeapon.transform.position;}}
		
		return returnvec;
		
	}
}
