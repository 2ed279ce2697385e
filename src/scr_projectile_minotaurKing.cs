/*
 * Projectile that moves straight along the yaw given by the firing tower in projectile_angle,
 * turns to face that heading and drifts toward height 2. The first mob contact that passes
 * CheckHit applies physical damage, places the hit particle above the mob at height 3 and removes
 * the projectile.
 */
using UnityEngine;

public class scr_projectile_minotaurKing : class_parentProjectile
{
    public Quaternion projectile_angle;
    public GameObject OnHitParticle;
    private float projectile_lifetime = 16f;
    private float movespeed = 2.4f;

    // Update is called once per frame
    void Update()
    {
        FunctionRange();

        Vector3 moveDir = projectile_angle * Vector3.forward;
        this.transform.position += moveDir * projectile_speed * Gamecontroller.timeModifier;
        // x and z stay as they are; height moves toward 2 by no more than timeModifier per frame.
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
