/*
 * Straight-flying projectile. Each frame it moves along projectile_angle, which the firing tower
 * sets, and eases its height toward 2. On its first valid mob contact it deals physical damage to
 * that mob and 8 earth damage within radius 10 around it, plays the hit effect there and destroys
 * itself.
 */
using UnityEngine;

public class scr_projectile_HydraQueen : class_parentProjectile
{
    public Quaternion projectile_angle;
    public GameObject OnHitParticle;
    private float projectile_lifetime = 12f;
    private float movespeed = 2;

    // Update is called once per frame
    void Update()
    {
        FunctionRange();

        Vector3 moveDir = projectile_angle * Vector3.forward;
        this.transform.position += moveDir * projectile_speed * Gamecontroller.timeModifier;
        // The target point differs from the current position only in y, so this step changes
        // height alone.
        this.transform.position = Vector3.MoveTowards(this.transform.position, new Vector3(this.transform.position.x, 2, this.transform.position.z), projectile_speed * Gamecontroller.timeModifier);
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Mob" && CheckHit())
        {
            GameObject target = other.gameObject;
            target.GetComponent<baseClass_mob>().TakeDmg(stat_dmg, stat_ap, "physical");
            FunctionApplyAoEDamage(8, "earth", 0, target.transform.position, 10);
            FunctionApplyOnHitSFX(target.transform.position, 10, OnHitParticle, 3);
            Destroy(this.gameObject);
        }
    }
}
