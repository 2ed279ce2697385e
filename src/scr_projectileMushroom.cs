/*
 * Mushroom projectile that flies to a fixed ground point and then waits there as a trap. It goes
 * off only when a mob touches it after arrival and the hit and ground-targeting checks pass. It
 * then poisons everything in areaOfEffect, adds earth damage and stun when those values are above
 * zero, spawns its effects and destroys itself.
 */
using UnityEngine;

public class scr_projectileMushroom : class_parentProjectile
{
    protected bool ReachedDest;
    public ParticleSystem par;
    public GameObject OnHitParticle;
    public GameObject DetonationParticle;
    public float areaOfEffect;
    public int poisonDur;
    private Vector3 targetPos;

    public float dmg_output;
    public int stunDuration;

    private void Start()
    {
        projectile_speed = 1.5f;
    }

    public void SetTarget(Vector3 tar)
    {
        targetPos = tar;
    }

    // Update is called once per frame
    void Update()
    {
        if (!ReachedDest)
        {
            // Moves at most 1.5 times timeModifier per frame toward the point set by SetTarget.
            this.transform.position = Vector3.MoveTowards(this.transform.position, targetPos, projectile_speed * Gamecontroller.timeModifier);
            // Within 0.2 units counts as arrived. OnTriggerEnter ignores any mob touched before
            // then.
            if (Vector3.Distance(this.transform.position, targetPos) <= 0.2f)
            {
                ReachedDest = true;
            }
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Mob" && ReachedDest)
        {
            GameObject target = other.gameObject;
            if (CheckHit() && CheckTargeting("ground", target))
            {
                FunctionApplyAoEEffect(poisonDur, "poison", this.transform.position, areaOfEffect);
                if (dmg_output > 0)
                {
                    FunctionApplyAoEDamage(dmg_output, "earth", 999, this.transform.position, areaOfEffect);
                }
                if (stunDuration > 0)
                {
                    FunctionApplyAoEEffect(stunDuration, "stun", this.transform.position, areaOfEffect);
                }
                Instantiate(DetonationParticle, this.transform.position, Quaternion.identity);
                FunctionApplyOnHitSFX(this.transform.position, areaOfEffect, OnHitParticle, 2f);
                Destroy(this.gameObject);
            }
        }
    }
}
