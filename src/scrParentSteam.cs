/*
 * Adds a steam mechanic to a tower. A subclass calls steamInit once, then steamAttack after each
 * shot and SteamUpdate every frame. Each shot adds steamAdd and restarts a 160-unit delay; after
 * the delay, steam drains by timeModifier per frame. Reaching steamMax sets overheat, which stops
 * both draining and the breakpoint lookup until SteamReset clears it. The first breakpoint that
 * matches the current steam sets steamBonus, which getAttackSpeed adds to the mod_as divisor.
 */
using System.Collections.Generic;
using UnityEngine;

public class scrParentSteam : class_parentTower
{
    private List<steamPoint> breakPoints = new List<steamPoint>();
    protected bool overheat;
    protected float steamTick;
    protected float steam;
    public ParticleSystem smokeEffect;
    protected float steamBonus;
    protected int steamAdd;
    protected int steamMax;
    protected GameObject bar;

    protected void steamInit(int max, int add)
    {
        steamMax = max;
        steamAdd = add;
        steamTick = 0;
        steam = 0;

        // Only SteamReset clears overheat, and this line makes it run whenever towerEnd is
        // invoked.
        towerEnd = SteamReset;

        GameObject barPrefab = Resources.Load("Structure/Tower/steam/steam_bar") as GameObject;

        bar = Instantiate(barPrefab, attachmentPoint("base") + new Vector3(0, -1f, -1.5f), Quaternion.identity);
        bar.GetComponent<scr_hpBar>().HpBarRotation(180);
        bar.GetComponent<scr_hpBar>().barUpdate(steam, steamMax);

        // The bar exists as long as the steamBar buff does; delBar, registered as that buff's end
        // effect, destroys it.
        applyBuff("steamBar", -1);
        buffEndEffect.Add("steamBar", delBar);
    }

    public void delBar()
    {
        Destroy(bar);
    }

    protected void SteamUpdate()
    {
        if (!overheat)
        {
            if (steamTick <= 0)
            {
                if (steam > 0)
                {
                    // Steam can go below zero: 0.5 minus 1 gives -0.5. The bar then shows 0, and
                    // the next attack adds to -0.5.
                    steam -= 1 * Gamecontroller.timeModifier;
                    if (steam < 0) {
                        bar.GetComponent<scr_hpBar>().barUpdate(0, steamMax);
                    } else {
                        bar.GetComponent<scr_hpBar>().barUpdate(steam, steamMax);
                    }
                }
            }
            else
            {
                steamTick -= 1 * Gamecontroller.timeModifier;
            }

            // The bonus is cleared first, so it stays 0 if no breakpoint matches. The first match
            // in insertion order wins, and the return ends the update.
            steamBonus = 0;

            foreach(steamPoint sp in breakPoints)
            {
                if (sp.isValid(steam))
                {
                    steamBonus = sp.speedModifier();
                    return;
                }
            }
        }
    }

    public override float getAttackSpeed()
    {
        // For example, attack_speed 100 with mod_as 1 and steamBonus 0.25 gives 100 / 1.25 = 80.
        return attack_speed / (mod_as + steamBonus);
    }

    protected void steamAttack()
    {
        steam += steamAdd;
        steamTick = 160;

        if (steam >= steamMax)
        {
            overheat = true;
            smokeEffect.Play();
            bar.GetComponent<scr_hpBar>().barUpdate(1, 1);
        }
        else
        {
            bar.GetComponent<scr_hpBar>().barUpdate(steam, steamMax);
        }
    }

    protected void addSteamPoint(int point, float speedBonus)
    {
        breakPoints.Add(new steamPoint(point, speedBonus));
    }

    protected void SteamReset()
    {
        overheat = false;
        steam = 0;
        steamTick = 0;
        smokeEffect.Stop();
        bar.GetComponent<scr_hpBar>().barUpdate(steam, steamMax);
    }
}
