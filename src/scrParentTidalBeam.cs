/*
 * Lock-on base for towers that keep hitting one target. lockOnStep drops the held target once it
 * is destroyed or out of range. On each ready attack it either locks onto a newly found target or
 * hits the one it holds, always through the lockHit delegate, and then resets attack_count.
 */
using UnityEngine;

public class scrParentTidalBeam : class_parentTower
{
    protected GameObject lockOnTarget;

    protected int lockOnCounter;
    protected float lockOnMultiplier = 1f;

    protected delegate void apply(GameObject target);

    /// <summary>
    /// A subclass must assign this before lockOnStep reaches a ready attack; invoking it while it
    /// is null throws a NullReferenceException.
    /// </summary>
    protected apply lockHit;

    public override float getDmg()
    {
        return base.getDmg() * lockOnMultiplier;
    }

    public bool validateLockOn() { return lockOnTarget != null && (Vector3.Distance(transform.position,lockOnTarget.transform.position) <= attack_range); }

    protected void lockOnStep()
    {
        if (lockOnTarget != null && !validateLockOn())
        {
            lockOnTarget = null;
        }

        if (TickAttackSpeed() == true)
        {

            if (lockOnTarget == null)
            {
                GameObject resultTarget = FindTarget();
                if (resultTarget != null)
                {
                    lockOnTarget = resultTarget;

                        lockHit(lockOnTarget);
                       
                        

                        attack_count = 0f; // reset attack
                  
                    
                }
            }
            else
            {
                lockHit(lockOnTarget);
                attack_count = 0f; // reset attack
            }
        }
    }
}
