/*
 * Projectile fired in fans by shotgun-style towers. Each frame it advances along projectile_angle,
 * turns to face that heading and steps its height toward 2. The first mob contact that passes
 * CheckHit deals physical damage, spawns the hit particle at the mob's x and z at height 3, and
 * destroys the projectile.
 */
using UnityEngine;

public class scr_projectile_shotgun : class_parentProjectile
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
        // Together, the two height steps move y toward 2 by up to (projectile_speed + 1) times
        // timeModifier. For example, speed 2 at timeModifier 1 allows 3 units per frame.
        this.transform.position = Vector3.MoveTowards(this.transform.position, new Vector3(this.transform.position.x, 2, this.transform.position.z), projectile_speed * Gamecontroller.timeModifier);
        this.transform.position = Vector3.MoveTowards(this.transform.position, new Vector3(this.transform.position.x, 2, this.transform.position.z), 1f * Gamecontroller.timeModifier);
        transform.rotation = projectile_angle;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Mob" && CheckHit())
        {
            GameObject target = other.gameObject;
            target.GetComponent<baseClass_mob>().TakeDmg(stat_dmg, stat_ap, "physical");
            Vector3 AttackPos = new Vector3(target.GetComponent<Transform>().position.x, 3, target.GetComponent<Transform>().position.z);
            Instantiate(OnHitParticle, AttackPos, Quaternion.identity);
            Destroy(this.gameObject);
        }
    }
}
