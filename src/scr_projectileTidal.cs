/*
 * Moves a tidal projectile each frame along its fixed heading while pulling it toward a height of
 * 2. When it touches a Mob-tagged collider, it deals water damage and spawns a hit effect if
 * PierceHit allows, and it destroys itself once pierceHits runs out.
 */
using UnityEngine;

public class scr_projectileTidal : class_parentProjectile
{
    // Start is called before the first frame update

    public Quaternion projectile_angle;
    public GameObject OnHitParticle;
    // Update is called once per frame

    void Update()
    {
        FunctionRange();

        Vector3 currentForward = projectile_angle * Vector3.forward;
        transform.position += (currentForward * projectile_speed * Gamecontroller.timeModifier);
        // Two height corrections toward y = 2 run each frame, one capped at projectile_speed and
        // one at 1, each scaled by timeModifier.
        transform.position = Vector3.MoveTowards(transform.position, new Vector3(transform.position.x, 2, transform.position.z), projectile_speed * Gamecontroller.timeModifier);

        transform.position = Vector3.MoveTowards(transform.position, new Vector3(transform.position.x, 2, transform.position.z), 1.0f * Gamecontroller.timeModifier);


        transform.rotation = projectile_angle;
    }



    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Mob")
        {
            // do something to enemy

            GameObject e = other.gameObject;

            if (PierceHit(e))
            {
                // water damage 
                e.GetComponent<baseClass_mob>().TakeDmg(stat_dmg, stat_ap, "water");

                // vfx hit
                Vector3 objVFXLoc = new Vector3(e.GetComponent<Transform>().position.x, 3, e.GetComponent<Transform>().position.z);
                Instantiate(OnHitParticle, objVFXLoc, Quaternion.identity);
            }

            // This check runs on every Mob contact, even when PierceHit refused the damage.
            if (pierceHits <= 0) { Destroy(gameObject); }


        }
    }

}
