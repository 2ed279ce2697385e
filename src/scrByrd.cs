/*
 * Bird that circles its nest's ring at speed 0.3 after adding "air" targeting. Whenever its attack
 * timer reports ready, it damages the first target found and spawns a lightning visual stretched
 * from its weapon point toward that target.
 */
using UnityEngine;

public class scrByrd : parentBird
{
    // Start is called before the first frame update

    private void Start()
    {
        addTargeting("air");
        birdInit(0.3f);
        syncRotation();
    }

    public GameObject projectile;

    // Update is called once per frame
    void Update()
    {
        
        pathing();
        
        if (CheckAttackSpeed())
        {
            GameObject target =  FindTarget();
            if(target != null)
            {
                target.GetComponent<baseClass_mob>().TakeDmg(attackDmg, stat_ap, "air");
                // The visual ends at a fixed height of 4 above the target's x and z, not at the
                // target's own height.
                Vector3 liftTarget = new Vector3(target.transform.position.x, 4, target.transform.position.z);
                Vector3 snappedTarget = target.transform.position + new Vector3(0, 2f, 0);
                Quaternion fireAngle = Quaternion.LookRotation((attachmentPointWeapon.transform.position - snappedTarget).normalized);
                GameObject newProjectile = Instantiate(projectile, attachmentPoint("weapon"), fireAngle);
                newProjectile.GetComponent<scr_teslaLightning>().SetScale(attachmentPoint("weapon"), liftTarget);
                // The counter is reset only when a target was found and hit, so a ready bird keeps
                // checking each frame.
                attackCounter = 0;
            }
        }

    }
}
