/*
 * Each frame, while the target object still exists, the stored destination is refreshed to the
 * target's x and z at height 2, and the projectile steps toward it and yaws to face the target. A
 * contact with any mob that passes CheckHit deals fire damage, spawns the hit particle at height 3
 * and destroys the projectile.
 */
using UnityEngine;

/// <summary>
/// Homing fire projectile. When its target disappears it flies on to the target's last position.
/// </summary>
public class scr_projectile_steamtower : class_parentProjectile
{
    private GameObject bullet_target;
    private Vector3 target_position;
    private float speed = 2;
    private float direction;
    public GameObject OnHitParticle;

    /// <summary>
    /// Sets a fallback point at once, so the projectile has a destination even if the target is
    /// gone by the next frame.
    /// </summary>
    public void GetTarget(GameObject targ)
    {
        bullet_target = targ;
        // The fallback destination is kept at height 2 from the target's position.
        target_position = new Vector3(bullet_target.transform.position.x, 2, bullet_target.transform.position.z);
    }

    // Update is called once per frame
    void Update()
    {
        FunctionRange();
        
        if (bullet_target != null)
        {
            target_position = new Vector3(bullet_target.transform.position.x, 2, bullet_target.transform.position.z);
            this.transform.position = Vector3.MoveTowards(this.transform.position, target_position, projectile_speed * Gamecontroller.timeModifier);

            // atan2 of the local x and z gives the projectile's bearing from the target's forward
            // axis. Adding the target's yaw turns this into a world yaw.
            Vector3 localPos = bullet_target.transform.InverseTransformPoint(transform.position);
            float angle = Mathf.Atan2(localPos.x, localPos.z) * Mathf.Rad2Deg;
            angle += bullet_target.transform.eulerAngles.y;
            // Adding 180 reverses the bearing so it points toward the target. For example, target
            // yaw 0 with the projectile at local (0, 0, 5) gives 0 + 0 + 180 = 180.
            angle += 180;
            // atan2 lies in -180..180 and the yaw in 0..360, so the sum is in 0..720, and one
            // subtraction brings it into 0..360.
            if (angle >= 360)
            {
                angle -= 360;
            }

            transform.rotation = Quaternion.Euler(0, angle, 0);
        }
        else
        {
            this.transform.position = Vector3.MoveTowards(this.transform.position, target_position, projectile_speed * Gamecontroller.timeModifier);
        }

    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Mob" && CheckHit())
        {
            GameObject target = other.gameObject;
            target.GetComponent<baseClass_mob>().TakeDmg(stat_dmg, stat_ap, "fire");
            Vector3 AttackPos = new Vector3(target.GetComponent<Transform>().position.x, 3, target.GetComponent<Transform>().position.z);
            Instantiate(OnHitParticle, AttackPos, Quaternion.identity);
            Destroy(this.gameObject);
        }
    }
}
