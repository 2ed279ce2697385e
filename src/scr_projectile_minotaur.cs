/*
 * Projectile that travels straight along projectile_angle, set by the firing tower, faces that
 * heading and settles toward height 2. On its first valid mob contact it deals physical damage to
 * that mob, spawns the hit particle at the mob's x and z at height 3, and destroys itself.
 */
using UnityEngine;

public class scr_projectile_minotaur : class_parentProjectile
{
    public Quaternion projectile_angle;
    public GameObject OnHitParticle;

    // Update is called once per frame
    void Update()
    {
        FunctionRange();

        Vector3 moveDir = projectile_angle * Vector3.forward;
        this.transform.position += moveDir * projectile_speed * Gamecontroller.timeModifier;
        // Only y changes here, by at most 1 times timeModifier per frame.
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
