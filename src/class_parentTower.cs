using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base for every tower: holds range, damage, armor pierce and attack speed, applies tile and
/// global bonuses, equips gems and runs timed buffs.
/// </summary>
public class class_parentTower : class_structure
{
    public int attack_speed;
    public int attack_range;
    public int stat_dmg;
    public int stat_armorPierce;

    public float mod_range = 0f;
    public float mod_dmg = 0f;
    public float mod_armorPierce = 0f;

    /// <summary>
    /// Divides attack_speed in getAttackSpeed, so 1 keeps the base delay and 2 halves it; at 0 the
    /// delay becomes infinite.
    /// </summary>
    public float mod_as = 1f; //This is a multiplier

    /// <summary>
    /// Multiplies the summed flat damage in getDmg; hill bonus and the pyro buff add to it.
    /// </summary>
    public float modDmgMulti = 1f; // This is another multiplier that stacks additionally !WHILE TESTING IT WILL JUST BE A FLAT BUFF!

    public bool hasEndTurnEffect = false;

    /// <summary>
    /// Frames counted toward the next shot; subclasses reset it to 0 after firing because
    /// TickAttackSpeed never does.
    /// </summary>
    protected float attack_count;

    //Extra points for attaching towers

    public GameObject attachmentPointBase;
    public GameObject attachmentPointTop;
    public GameObject attachmentPointWeapon;

    public genericScript towerEnd;
    public genericScript towerStart;

    //Function Variables

    protected List<GameObject> listMulti = new List<GameObject>(); // This lists enemies for multitarget attacks

    //Gem Variables

    public string[] gemSlot = new string[5]; // Every gem equiped in tower.
    public int towerGemCount = 2; //This is the max amount of gemslots available to a tower
    protected List<string> prevGems = new List<string>(); // This equips gems from upgrade to new tower

    //Targeting

    public List<string> targetList = new List<string>();

    //Buff system
    protected List<string> buffList = new List<string>();
    /// <summary>
    /// A value of -1 is skipped by tickBuff and buffRemoveRoundEnd, so such a buff is never ticked
    /// down or removed there.
    /// </summary>
    protected Dictionary<string, float> buffDuration = new Dictionary<string, float>(); //-1 = forever
    /// <summary>
    /// Each end effect undoes what applyBuff added, so it must run exactly once per gained buff.
    /// </summary>
    protected Dictionary<string, buffEffect> buffEndEffect = new Dictionary<string, buffEffect>(); // This script is accessed and runs if tower gets updated.
    protected delegate void buffEffect();
    Dictionary<string, GameObject> buffSfX = new Dictionary<string, GameObject>();

    //Multi Variables
    protected float multiCounter = 0f;
    protected int multiLeft = 0;

    protected int stat_multiAmount = 0; // How many times the tower will fire TOTAL
    protected int stat_multiIntensity = 0; // How fast the tower will fire

    /// <summary>
    /// Refills the shot budget from stat_multiAmount; call after MultiSet.
    /// </summary>
    protected void InitMulti()
    {
        multiLeft = stat_multiAmount;
    }
    protected void MultiSet(int intensity, int amount)
    {
        stat_multiAmount = amount;
        stat_multiIntensity = intensity;
    }

    /// <summary>
    /// Accumulates scaled time and returns true once per stat_multiIntensity; the remainder carries
    /// over, so intensity 10 with timeModifier 3 fires on ticks 4, 7 and 10.
    /// </summary>
    protected bool MultiFire()
    {
        bool can_fire = false;
        multiCounter += 1f * Gamecontroller.timeModifier;

        if (multiCounter >= stat_multiIntensity)
        {
            multiCounter -= stat_multiIntensity;
            can_fire = true;
        }

        return can_fire;
    }

    protected void parentUpdateHook()
    {
        tickBuff();
    }

    /// <summary>
    /// Returns the first enemy in list order within attack_range whose targetType is in targetList,
    /// not the nearest; null when none qualify.
    /// </summary>
    public GameObject FindTarget()
    {
        GameObject result = null;

        foreach (GameObject entry in SpawnerController.pub_EnemyList)
        {
            if (Vector3.Distance(gameObject.transform.position, entry.transform.position) <= attack_range && targetList.Contains(entry.GetComponent<baseClass_mob>().targetType))
            {
                result = entry;
                break;
            }
        }

        return result;
    }

    public GameObject FindTarget(int temp_range)
    {
        GameObject result = null;

        foreach (GameObject entry in SpawnerController.pub_EnemyList)
        {
            if (Vector3.Distance(gameObject.transform.position, entry.transform.position) <= temp_range && targetList.Contains(entry.GetComponent<baseClass_mob>().targetType))
            {
                result = entry;
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Excludes enemies at exactly tempminRange or closer, and includes those at exactly
    /// temp_range.
    /// </summary>
    public GameObject FindTarget(int temp_range, int tempminRange) //This is used for multi mortar.
    {
        GameObject result = null;

        foreach (GameObject entry in SpawnerController.pub_EnemyList)
        {
            float dist = Vector3.Distance(gameObject.transform.position, entry.transform.position);
            if (dist <= temp_range && dist > tempminRange && targetList.Contains(entry.GetComponent<baseClass_mob>().targetType))
            {
                result = entry;
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Fills listMulti with at most targetCount enemies in list order; a targetCount of 0 or less
    /// still adds the first match before stopping.
    /// </summary>
    public void FindMultiTarget(int temp_range, int targetCount) //This is used for towers that attack multiple mobs
    {
        listMulti.Clear(); // clears the list of all enemies
        foreach (GameObject entry in SpawnerController.pub_EnemyList)
        {
            if(Vector3.Distance(gameObject.transform.position, entry.transform.position) <= temp_range && targetList.Contains(entry.GetComponent<baseClass_mob>().targetType) && !listMulti.Contains(entry))
            {
                listMulti.Add(entry);
                targetCount--;
                if(targetCount <= 0)
                {
                    break;
                }
            }
        }
    }
#region  // ----- Attack Speed Timer -----
    /// <summary>
    /// Returns true on every tick once attack_count reaches the delay until the caller resets
    /// attack_count.
    /// </summary>
    public bool TickAttackSpeed()
    {
        bool Result_AttackReady = false;

        attack_count += 1f * Gamecontroller.timeModifier;

        if(attack_count >= getAttackSpeed())
        {
            Result_AttackReady = true;
        }

        return Result_AttackReady;
    }

    public virtual float getAttackSpeed()
    {
        return attack_speed / mod_as;
    }
    #endregion
#region // ----- Tower Stat/Tile Bonus -----

    /// <summary>
    /// Adds to the current values, so calling it twice stacks the hill bonus twice.
    /// </summary>
    public void TowerGetTileBonus()
    {
        if(groundPlan.GetComponent<PlanScr>().isHill)
        {
            attack_range += 10;
            modDmgMulti += Gamecontroller.stat_hillBonusDmg;
        }
    }

    public void TowerGetStatBonus()
    {
        stat_armorPierce += Gamecontroller.stat_apBonus;
        attack_range += Gamecontroller.stat_rangeBonus;
    }
#endregion
    public void AddPrevGems(string gemkey)
    {
        prevGems.Add(gemkey);
    }

    /// <summary>
    /// Run once from Start after base stats are set, since the tile and global bonuses add to them.
    /// </summary>
    protected void TowerBaseSettings()
    {
        hasSelect = true; // Enables tower being selectable
        indicateRange = true; // This is so the tower can indicate its range upon being pointed
        hasStats = true; // This is so the tower now realize that its supposed register itself as a tower
        TowerGetTileBonus();

        TowerGetStatBonus();
        targetList.Add("ground");
        targetList.Add("air");

        // Empty slots become "none" because equipGem only fills slots holding exactly "none".
        if (gemSlot[0] == "")
        {
            gemSlot[0] = "none";
        }
        if (gemSlot[1] == "")
        {
            gemSlot[1] = "none";
        }
        if (gemSlot[2] == "")
        {
            gemSlot[2] = "none";
        }
        if (gemSlot[3] == "")
        {
            gemSlot[3] = "none";
        }
        if (gemSlot[4] == "")
        {
            gemSlot[4] = "none";
        }

        // Gems carried over from the previous tower are equipped only after slots are normalized,
        // and each runs its effect again.
        if (prevGems.Count > 0)
        {
            foreach(string entry in prevGems)
            {
                equipGem(entry);
            }
        }

        if (towerType == "mortar")
        {
            mod_as += Gamecontroller.stat_mortarAsBonus;
        }

        // Round hooks are wired last; towerStart and towerEnd may be set after this call since
        // they are read only when a round starts or ends.
        startOfRound = new genericScript(towerRoundStart);
        endOfRound = new genericScript(towerRoundEnd); // This is a special function that is used to give towers effects at end of round.
    }

    public void towerRoundEnd()
    {
        if(towerEnd != null)
        {
            towerEnd();
        }
        buffRemoveRoundEnd();
    }

    public void towerRoundStart()
    {
        if(towerStart != null)
        {
            towerStart();
        }


        // Only looks for gems when slot 0 is filled; equipGem fills slots in order, so an empty
        // slot 0 means no gems.
        if (gemSlot[0] != "none") // This will check for equipped gems and give bonus effect
        {
            Debug.Log("Ran Gem script");
            for(int i = 0; i < 5; i++)
            {
                if (gemSlot[i] == "Pyro Gem")
                {
                    // 900 is in buff ticks; reapplying while active only raises the remaining
                    // duration, so the pyro bonus is not stacked.
                    applyBuff("pyro", 900);
                }
                

            }
        }
    }

#region // ----- Targeting -----
    protected void groundOnly()
    {
        targetList.Clear();
        targetList.Add("ground");

    }

    protected void airOnly()
    {
        targetList.Clear();
        targetList.Add("air");
    }
#endregion

//This help equip gems into tower

    public bool equipGem(string gem)
    {
        // Returns false when every slot below towerGemCount is taken; slots beyond it are never
        // filled.
        bool hasSet = false; //This sets if the gem was set into a spot because one can only put each gem once into the tower
        for(int i = 0; i < towerGemCount; i++)
        {
            Debug.Log("Printing gemslot output" + gemSlot[i]);
            
            if(gemSlot[i] == "none")
            {
                Debug.Log("Cleared if statement in Gem Equip");
                gemSlot[i] = gem;
                gmController.GetComponent<dataBaseGems>().CallGemEffect(gem, gameObject); //This calls the bonus script for the corresponding gem
                if(Gamecontroller.has_Selected)
                {
                    gmController.GetComponent<Gamecontroller>().TowerInventory_UpdateKey(i, gem); // This function updates the gems in the ui so it becomes visible
                }
                hasSet = true;
                break;
            }
        }
        return hasSet;
    }
    public float getRange()
    {
        return attack_range;
    }

    /// <summary>
    /// The visual and stat change are applied only on a fresh gain; a reapply goes through
    /// gainBuff's duration refresh alone.
    /// </summary>
    public void applyBuff(string buffname, float duration)
    {
        if(gainBuff(buffname, duration))
        {
            if (buffname == "demobuff")
            {
                GameObject tempSfx = Instantiate(Resources.Load("sfx/buffDemo") as GameObject, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z), Quaternion.identity);
                buffSfX.Add(buffname, tempSfx);
                buffEndEffect.Add(buffname, buffDemoEnd);
            }
            if (buffname == "teslaWorkshop")
            {   GameObject tempSfx = Instantiate(Resources.Load("sfx/buffTesla") as GameObject, attachmentPoint("base"), Quaternion.Euler(-90, 0, 0));
                buffSfX.Add(buffname, tempSfx);
                buffEndEffect.Add(buffname, buffTeslaEnd);
                stat_dmg += 4;
            }
            if (buffname == "pyro")
            {
                GameObject tempSfx = Instantiate(Resources.Load("sfx/buffPyro") as GameObject, attachmentPoint("base"), Quaternion.Euler(0, 0, 0));
                buffSfX.Add(buffname, tempSfx);
                buffEndEffect.Add(buffname, buffPyroEnd);
                modDmgMulti += 1f;
            }
        }
    }

    /// <summary>
    /// (stat_dmg + mod_dmg) * modDmgMulti; for example (12 + 0) * 2 = 24 while pyro is active.
    /// </summary>
    public virtual float getDmg()
    {
        float toReturn = 0f;
        toReturn += stat_dmg + mod_dmg;
        toReturn *= modDmgMulti;
        return toReturn;
    }
    void tickBuff()
    {
        if (buffList.Count > 0) // This checks if the tower has buffs
        {
            // Removal from buffList is deferred because it cannot change while the foreach runs
            // over it.
            List<string> mark = new List<string>(); //Marking what to remove from duration lists
            foreach(string entry in buffList)
            {
                // Buffs at -1 or 0 are skipped, so they never expire here.
                if (buffDuration[entry] > 0f)
                {
                    buffDuration[entry] -= 1 * Gamecontroller.timeModifier;
                    if (buffDuration[entry] <= 0f)
                    {
                        mark.Add(entry);
                        buffDuration.Remove(entry);
                        // The end effect runs before its delegate is dropped so the stat change is
                        // undone once.
                        buffEndEffect[entry]();
                        buffEndEffect.Remove(entry);

                    }
                }

            }

            foreach(string entry in mark)
            {
                buffList.Remove(entry);
            }
        }
    }

    /// <summary>
    /// Runs every end effect but leaves the lists in place, so this tower should not tick buffs
    /// afterwards or the effects would be undone twice.
    /// </summary>
    public void towerUpgradeBuffRemoval()
    {
        if (buffList.Count > 0) // This checks if the tower has buffs
        {
            foreach (string entry in buffList)
            {
                buffEndEffect[entry]();

            }
        }
    }

    /// <summary>
    /// Clears every timed buff at round end, while permanent (-1) buffs are kept.
    /// </summary>
    void buffRemoveRoundEnd()
    {
        if (buffList.Count > 0) // This removes all buffs with a limited duration
        {
            List<string> mark = new List<string>(); //Marking what to remove from duration lists
            foreach (string entry in buffList)
            {
                if (buffDuration[entry] > 0f)
                {
                    mark.Add(entry);
                    buffDuration.Remove(entry);
                    buffEndEffect[entry]();
                    buffEndEffect.Remove(entry);
                }
            }

            foreach (string entry in mark)
            {
                buffList.Remove(entry);
            }
        }
    }

    bool gainBuff(string buffName, float duration)
    {
        bool buffGain = false;
        if (buffList.Contains(buffName)) //This function checks for a variable called if it has not expired
        {
            //This set the buff duration upon reapply in case the next duration is larger
            if (buffDuration[buffName] != -1 && buffDuration[buffName] <= duration)
            {
                buffDuration[buffName] = duration;
            }
        }
        else
        {
            buffList.Add(buffName);
            buffDuration.Add(buffName, duration);
            buffGain = true;
        }
        return buffGain; //This function returns true if the tower gained the buff BUT false if it is merely a reapply
    }

    /// <summary>
    /// Falls back to the tower's own position when the name is unknown or the anchor object is
    /// unset.
    /// </summary>
    public Vector3 attachmentPoint(string point)
    {
        Vector3 Result_Vector = transform.position; // this is only used for error checking

        if(point == "base" && attachmentPointBase != null)
        {
            Result_Vector = attachmentPointBase.transform.position;
        }

        if(point == "top" && attachmentPointTop != null)
        {
            Result_Vector = attachmentPointTop.transform.position;
        }

        if(point == "weapon" && attachmentPointWeapon != null)
        {
            Result_Vector = attachmentPointWeapon.transform.position;
        }
        return Result_Vector;
    }

    void buffDemoEnd()
    {
        GameObject.Destroy(buffSfX["demobuff"]);
        buffSfX.Remove("demobuff");
    }

    void buffTeslaEnd()
    {
        GameObject.Destroy(buffSfX["teslaWorkshop"]);
        buffSfX.Remove("teslaWorkshop");
        stat_dmg -= 4;
    }

    void buffPyroEnd()
    {
        GameObject.Destroy(buffSfX["pyro"]);
        buffSfX.Remove("pyro");
        modDmgMulti -= 1f;
    }

}
