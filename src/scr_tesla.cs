using UnityEngine;

/// <summary>
/// Basic tesla: instant hit on ground enemies, with upgrade paths to level 2 or workshop.
/// </summary>
public class scr_tesla : class_parentTower
{
    public GameObject electric_effect;
    public GameObject electric2;

    public GameObject pointFire; // attack point
    // Start is called before the first frame update
    void Start()
    {
        attack_speed = 15;
        attack_range = 15;
        stat_dmg = 4;
        // An armour pierce of 999 is used so armour effectively never reduces the hit.
        stat_armorPierce = 999;
        AddUpgrade("teslaLv2");
        AddUpgrade("workshop");
        TowerBaseSettings();
        // Set after TowerBaseSettings; the workshops look for this type name when buffing.
        towerType = "tesla";
        groundOnly(); // can only atttark ground enemies
    }

    // Update is called once per frame
    void Update()
    {
        parentUpdateHook(); // always keep at top of update to handle timescale and basic stuffs


        if (TickAttackSpeed() == true)
        {
            GameObject resultTarget = FindTarget();
            if (resultTarget != null)
            {
                
                // Uses raw stat_dmg rather than getDmg(), so any modifiers applied through
                // getDmg() do not reach this tower's hit.
                resultTarget.GetComponent<baseClass_mob>().TakeDmg(stat_dmg,stat_armorPierce,"air");

                // Electric  VFX ON TOP OF MOB 
                Vector3 MobHitLoc = new Vector3(resultTarget.transform.position.x, 4, resultTarget.transform.position.z);

                Instantiate(electric_effect, MobHitLoc, Quaternion.identity);
                Instantiate(electric_effect, attachmentPoint("weapon"), Quaternion.identity);


                // Lighting Arc 
                // The arc is skipped when no weapon attachment exists; the two effects above still
                // play.
                if (attachmentPointWeapon != null)
                {
                    Vector3 enemyPos = resultTarget.transform.position + new Vector3(0, 2, 0);
                    Quaternion lightningDir = Quaternion.LookRotation((attachmentPointWeapon.transform.position - enemyPos).normalized);
                    GameObject lightning = Instantiate(electric2, attachmentPoint("weapon"), lightningDir);
                    // The bolt's length is scaled to the distance from the weapon to the hit
                    // point.
                    lightning.GetComponent<scr_teslaLightning>().SetScale(attachmentPoint("weapon"), MobHitLoc);

                }


                // Reset only after a hit, so the next tick retries at once when there is no
                // target.
                attack_count = 0f; // reset attack
            }
        }
    }
}
