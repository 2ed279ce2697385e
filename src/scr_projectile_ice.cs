using UnityEngine;

/// <summary>
/// Straight-flying ice shard that slows the mob it hits for 90 ticks.
/// </summary>
public class scr_projectile_ice : class_parentProjectile
{
    float movespeed = 2f;
    public Quaternion projectile_angle;
    public GameObject OnHitParticle;
    public Transform icespear;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        FunctionRange();
        Vector3 moveDir = projectile_angle * Vector3.forward;
        transform.position += moveDir * projectile_speed * Gamecontroller.timeModifier;
        // Keeps the visible spear aligned with the flight direction.
        icespear.rotation = projectile_angle;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Mob" && CheckHit())
        {
            GameObject Target = other.gameObject;
            Target.GetComponent<baseClass_mob>().TakeDmg(this.stat_dmg, this.stat_ap, "water");
            // Damage is applied before the slow; the hit particle sits at a fixed height of 3.
            Target.GetComponent<baseClass_mob>().addStatus("slow", 90);
            Vector3 placement_part = new Vector3(Target.GetComponent<Transform>().position.x, 3f, Target.GetComponent<Transform>().position.z);
            Instantiate(OnHitParticle, placement_part, Quaternion.identity); // This one is static to ensure the hit visual works properly
            Destroy(this.gameObject);
        }
    }
}
