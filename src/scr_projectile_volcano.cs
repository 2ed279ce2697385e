/*
 * Fire bolt that flies like the ganister bolt but also sinks. After each forward step it is pulled
 * down toward height 0.5. It spawns its hit effect on a hit, and again on destruction whenever
 * CheckHit passes.
 */
using UnityEngine;

public class scr_projectile_volcano : class_parentProjectile
{
    public Quaternion projectile_angle;
    public GameObject OnHitParticle;
    // Update is called once per frame
    void Update()
    {

        FunctionRange();
        Vector3 moveDir = projectile_angle * Vector3.forward;
        transform.position += moveDir * projectile_speed * Gamecontroller.timeModifier;
        // MoveTowards changes only y here and stops at 0.5; a bolt starting at height 2 reaches
        // the floor after 5 frames at time modifier 1, since 1.5 divided by 0.3 is 5.
        transform.position = Vector3.MoveTowards(transform.position, new Vector3(transform.position.x, 0.5f, transform.position.z), 0.3f * Gamecontroller.timeModifier);
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Mob" && CheckHit())
        {
            GameObject Target = other.gameObject;
            Target.GetComponent<baseClass_mob>().TakeDmg(this.stat_dmg, this.stat_ap, "fire");
            Vector3 placement_part = new Vector3(Target.GetComponent<Transform>().position.x, 2.2f + Random.Range(0.0f, 0.6f), Target.GetComponent<Transform>().position.z);
            Instantiate(OnHitParticle, placement_part, Quaternion.identity);
            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// Runs on any destruction, including the Destroy in OnTriggerEnter, so the effect appears at
    /// the bolt's last position whenever CheckHit passes at that moment.
    /// </summary>
    private void OnDestroy()
    {
        if (CheckHit())
        {
            Instantiate(OnHitParticle, transform.position, Quaternion.identity);
        }
    }
}
