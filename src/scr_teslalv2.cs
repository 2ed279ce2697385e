using UnityEngine;

/// <summary>
/// Level 2 tesla: longer range, uses getDmg(), and upgrades to level 3.
/// </summary>
public class scr_teslalv2 : class_parentTower
{
    public GameObject electric_effect;
    public GameObject electric2;

    public GameObject firePos; // attack point
    // Start is called before the first frame update
    void Start()
    {
        attack_speed = 15;
        attack_range = 25;
        stat_dmg = 6;
        stat_armorPierce = 999;
        TowerBaseSettings();
        AddUpgrade("teslaLv3");
        // The workshops buff this type name.
        towerType = "heavyTesla";
        groundOnly(); // can only atttark ground enemies
    }

    // Update is called once per frame
    void Update()
    {
        parentUpdateHook();

        if (TickAttackSpeed() == true)
        {
            GameObject resultTarget = FindTarget();
            if (resultTarget != null)
            {
                
                // Damage goes through getDmg(), so buffs apply to the hit.
                resultTarget.GetComponent<baseClass_mob>().TakeDmg(getDmg(),stat_armorPierce,"air");

                // Electric  VFX ON TOP OF MOB 
                Vector3 MobHitLoc = new Vector3(resultTarget.transform.position.x, 4, resultTarget.transform.position.z);

                Instantiate(electric_effect, MobHitLoc, Quaternion.identity);
                // One effect plays at the mob and one at the weapon point.
                Instantiate(electric_effect, attachmentPoint("weapon"), Quaternion.identity);


                // Lighting Arc 
                // Without a weapon attachment, no arc is drawn, but the damage is still dealt.
                if (attachmentPointWeapon != null)
                {
                    Vector3 enemyPos = resultTarget.transform.position + new Vector3(0, 2, 0);
                    Quaternion lightningDir = Quaternion.LookRotation((attachmentPointWeapon.transform.position - enemyPos).normalized);
                    GameObject lightning = Instantiate(electric2, attachmentPoint("weapon"), lightningDir);
                    lightning.GetComponent<scr_teslaLightning>().SetScale(attachmentPoint("weapon"), MobHitLoc);

                }


                // Reset only on a hit, so the tower retries each tick until it finds a target.
                attack_count = 0f; // reset attack
            }
        }
    }
}
