/*
 * Maps string keys to delegates that decide whether an achievement is met. Unknown keys fall back
 * to reqNone, which always passes, so GetLexiconFunction never returns null.
 */
using System.Collections.Generic;

public class AchievementLexicon : ParentAchievement {
    Dictionary<string, delCheck> lexicon;

    public AchievementLexicon() {
        lexicon = new Dictionary<string, delCheck>();

        lexicon.Add("None", reqNone);

        lexicon.Add("Guard", reqGuardTower);
    }

    /// <summary>
    /// Functions to return delegate for creating new achievement
    /// </summary>
    public delCheck GetLexiconFunction(string key) {
        if (lexicon.ContainsKey(key)) {
            return lexicon[key];
        } else {
            return reqNone;
        }
    }

    bool reqNone(UnlockManager unl) {
        return true;
    }

    bool reqGuardTower(UnlockManager unl) {
        // Passes once the archer tower counter held by UnlockManager reaches 3; a counter missing
        // from UnlockManager reads as 0.
        return unl.getData("AP_BuiltArcherTower") >= 3;
    }
}
