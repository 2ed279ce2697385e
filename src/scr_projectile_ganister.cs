/*
 * Straight-flying fire bolt. Each frame it moves along projectile_angle's forward direction at
 * projectile_speed scaled by time. On touching a Mob-tagged collider while CheckHit allows, it
 * deals fire damage, spawns a hit effect near the target and destroys itself.
 */
using UnityEngine;

public class scr_projectile_ganister : class_parentProjectile
{
    public Quaternion projectile_angle;
    public GameObject OnHitParticle;
    // Update is called once per frame
    void Update()
    {

        FunctionRange();
        Vector3 moveDir = projectile_angle * Vector3.forward;
        transform.position += moveDir * projectile_speed * Gamecontroller.timeModifier;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Mob" && CheckHit())
        {
            GameObject Target = other.gameObject;
            Target.GetComponent<baseClass_mob>().TakeDmg(this.stat_dmg, this.stat_ap, "fire");
            // The effect height is randomized between 2.2 and 2.8, which spreads repeated hit
            // effects vertically.
            Vector3 placement_part = new Vector3(Target.GetComponent<Transform>().position.x, 2.2f + Random.Range(0.0f, 0.6f), Target.GetComponent<Transform>().position.z);
            Instantiate(OnHitParticle, placement_part, Quaternion.identity);
            Destroy(this.gameObject);
        }
    }
}
