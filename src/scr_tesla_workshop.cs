/*
 * Tesla workshop tower that attacks like the tesla lab with lower stats and uses towerStart to
 * buff adjacent tesla-family towers by a smaller value. On each ready attack with a target, it
 * deals getDmg() air damage with armor pierce 999 and spawns spark effects at the mob (y 4) and at
 * firePos. It draws a lightning arc only when attachmentPointWeapon is set.
 */
using System.Collections.Generic;
using UnityEngine;

public class scr_tesla_workshop : class_parentTower
{
    private List<string> buffTargetTypes;
    public GameObject electric_effect;
    public GameObject electric2;
    public GameObject workshopEffect;
    public GameObject workshopTargetEffect;
    
    public GameObject firePos; // attack point
    // Start is called before the first frame update
    public scr_tesla_workshop()
    {
        buffTargetTypes = new List<string>();
        buffTargetTypes.Add("tesla");
        buffTargetTypes.Add("heavyTesla");
        buffTargetTypes.Add("pyroTesla");


    }

    void Start()
    {
        attack_speed = 15;
        attack_range = 20;
        stat_dmg = 6;
        stat_armorPierce = 999;
        TowerBaseSettings();
        towerStart = workshopRoundStart;
        // Offers the tesla lab as this tower's upgrade.
        AddUpgrade("teslaLab");
        transform.rotation = Quaternion.Euler(0f, 90f, 0f); // hack put in place to fix builditems not working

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

                resultTarget.GetComponent<baseClass_mob>().TakeDmg(getDmg(), stat_armorPierce, "air");

                // Electric  VFX ON TOP OF MOB 

                Vector3 MobHitLoc = new Vector3(resultTarget.transform.position.x, 4, resultTarget.transform.position.z);

                Instantiate(electric_effect, MobHitLoc, Quaternion.identity);
                Instantiate(electric_effect, firePos.transform.position, Quaternion.identity);


                      // Lighting Arc 
                if (attachmentPointWeapon != null)
                {
                    Vector3 enemyPos = resultTarget.transform.position + new Vector3(0, 2, 0);
                    // The look direction points from a spot 2 above the mob toward the weapon
                    // attachment.
                    Quaternion lightningDir = Quaternion.LookRotation((attachmentPointWeapon.transform.position - enemyPos).normalized);
                    GameObject lightning = Instantiate(electric2, attachmentPoint("weapon"), lightningDir);
                    lightning.GetComponent<scr_teslaLightning>().SetScale(attachmentPoint("weapon"), MobHitLoc);
                }
                    

                // Reached only after a hit, so when FindTarget returns null the counter is not
                // reset.
                attack_count = 0f; // reset attack
            }
        }
    }


    void workshopRoundStart()
    {
        // buff nearby towers for tesla attackspeed
        List<GameObject> foundTargets = GetAdjacentListTowerType(buffTargetTypes);
        Instantiate(workshopEffect, firePos.transform.position, Quaternion.identity);

        foreach (GameObject tower in foundTargets)
        {
            // Each adjacent tower of a listed type gets the teslaWorkshop buff at 700 and an
            // effect at its weapon attachment; with an empty list, only the workshop effect
            // spawns.
            tower.GetComponent<class_parentTower>().applyBuff("teslaWorkshop", 700);
            Instantiate(workshopTargetEffect, tower.GetComponent<class_parentTower>().attachmentPoint("weapon"), Quaternion.identity);
        }
    }
}
