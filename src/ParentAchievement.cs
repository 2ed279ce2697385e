/// <summary>
/// Declares the delegate shape for achievement checks, which read counters from the UnlockManager
/// passed in.
/// </summary>
public class ParentAchievement {
    public delegate bool delCheck(UnlockManager unl);
    
}
