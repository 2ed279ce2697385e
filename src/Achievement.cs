/// <summary>
/// A named unlock condition: its check runs against the UnlockManager's counters, and its tooltip
/// tells the player what unlocks it.
/// </summary>
public class Achievement : ParentAchievement {
    UnlockManager manager;
    delCheck check;
    string tooltip;

    /// <summary>
    /// Takes the check from the lexicon by key, so an unknown key always passes.
    /// </summary>
    public Achievement(UnlockManager unl, AchievementLexicon lexicon, string key, string tooltipText)
        : this(unl, tooltipText, lexicon.GetLexiconFunction(key)) {
    }

    public Achievement(UnlockManager unl, string tooltipText, delCheck checkFunction) {
        manager = unl;
        tooltip = tooltipText;
        check = checkFunction;
    }

    public bool getStatus() {
        return check(manager);
    }

    public string getTooltip() {
        return tooltip;
    }
}
