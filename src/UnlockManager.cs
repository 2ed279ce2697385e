/*
 * Holds integer progress counters and a table of named achievements whose checks read those
 * counters. Start fills both tables, so no key exists before Start has run. metaDataUpdate and
 * metaDataSet ignore unknown keys rather than adding them, and getData returns 0 for them.
 * Achievements are built either from AchievementLexicon keys or from inline lambdas;
 * callAchievementCheck and callGetTooltip pass the call on to the stored Achievement object.
 */
using System.Collections.Generic;
using UnityEngine;

public class UnlockManager : MonoBehaviour
{
    Dictionary<string, int> metaData = new Dictionary<string, int>();
    Dictionary<string, Achievement> achievementData = new Dictionary<string, Achievement>();

    AchievementLexicon lexicon;

    void Start() {
        // The lexicon must exist before the lexicon-based achievements below are built.
        lexicon = new AchievementLexicon();

        metaData.Add("AP_RoundLevel", 0);
        metaData.Add("AP_BuiltGuardTower", 0);
        metaData.Add("AP_BuiltArcherTower", 0);
        metaData.Add("AP_BuiltAlchemyLab", 0);
        metaData.Add("AP_BuiltLumbermill", 0);
        metaData.Add("AP_BuiltWorkshop", 0);
        metaData.Add("AP_BuiltMine", 0);

        achievementData.Add("none", new Achievement(this, lexicon, "None", "Always True"));

        achievementData.Add("guardTower", new Achievement(this, lexicon, "Guard", "Build 3 archer towers"));

        // Single Expression lambda
        achievementData.Add("science1", new Achievement(this, "Build an Alchemy Lab", (UnlockManager l) => {
            return l.getData("AP_BuiltAlchemyLab") >= 1;
        }));

        achievementData.Add("mine1", new Achievement(this, "Build a Mine", (UnlockManager l) => {
            return l.getData("AP_BuiltMine") >= 1;
        }));

        achievementData.Add("lumber3", new Achievement(this, "Build 3 lumbermills", (UnlockManager l) => {
            return l.getData("AP_BuiltLumbermill") >= 3;
        }));

        achievementData.Add("choKu", new Achievement(this, "Build 3 Guard Towers", (UnlockManager l) => {
            return l.getData("AP_BuiltGuardTower") >= 3;
        }));

        achievementData.Add("hq", new Achievement(this, "Build HQ", (UnlockManager l) => {
            return l.getData("AP_BuiltWorkshop") >= 1;
        }));
    }

    /// <summary>
    /// An unknown key reports false rather than throwing.
    /// </summary>
    public bool callAchievementCheck(string key) {
        if (achievementData.ContainsKey(key)) {
            return achievementData[key].getStatus(); 
        }

        return false;
    }

    /// <summary>
    /// An unknown key returns a fixed error text, so callers always get a string back.
    /// </summary>
    public string callGetTooltip(string key) {
        if (achievementData.ContainsKey(key)) {
            return achievementData[key].getTooltip();
        }
        return "Error no condition found";
    }

    /// <summary>
    /// Adds value to an existing counter; for example, three calls with 1 on AP_BuiltLumbermill
    /// take it from 0 to 3, which satisfies lumber3. Unknown keys are dropped.
    /// </summary>
    public void metaDataUpdate(string key, int value) {
        if (metaData.ContainsKey(key)) {
            metaData[key] += value;
        }
    }

    public void metaDataSet(string key, int value) {
        if (metaData.ContainsKey(key)) {
            metaData[key] = value;
        }
    }

    public int getData(string key) {
        if (metaData.ContainsKey(key)) {
            return metaData[key];
        }
        return 0;
    }
}
