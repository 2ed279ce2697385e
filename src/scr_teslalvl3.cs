using UnityEngine;

/// <summary>
/// Level 3 tesla: highest damage of the line, with no further upgrade added.
/// </summary>
public class scr_teslalvl3 : class_parentTower
{
    public GameObject electric_effect;
    public GameObject electric2;

    public GameObject firePos; // attack point
    // Start is called before the first frame update
    void Start()
    {
        attack_speed = 15;
        attack_range = 25;
        stat_dmg = 20;
        stat_armorPierce = 999;
        TowerBaseSettings();
        // This type name is in the workshops' buff list.
        towerType = "pyroTesla";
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
                
                // getDmg() is used so buffs scale the 20 base damage.
                resultTarget.GetComponent<baseClass_mob>().TakeDmg(getDmg(),stat_armorPierce,"air");

                // Electric  VFX ON TOP OF MOB 
                Vector3 MobHitLoc = new Vector3(resultTarget.transform.position.x, 4, resultTarget.transform.position.z);

                Instantiate(electric_effect, MobHitLoc, Quaternion.identity);
                Instantiate(electric_effect, attachmentPoint("weapon"), Quaternion.identity);


                // Lighting Arc 
                // The arc only draws when a weapon attachment exists.
                if (attachmentPointWeapon != null)
                {
                    Vector3 enemyPos = resultTarget.transform.position + new Vector3(0, 2, 0);
                    Quaternion lightningDir = Quaternion.LookRotation((attachmentPointWeapon.transform.position - enemyPos).normalized);
                    GameObject lightning = Instantiate(electric2, attachmentPoint("weapon"), lightningDir);
                    lightning.GetComponent<scr_teslaLightning>().SetScale(attachmentPoint("weapon"), MobHitLoc);

                }


                // The reset follows a successful hit only.
                attack_count = 0f; // reset attack
            }
        }
    }
}
