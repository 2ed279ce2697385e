using UnityEngine;

// This file is for Steam Tower Mechanic 



/// <summary>
/// Used in Steam Tower Mechanic 
/// </summary>
public class steamPoint
{
    /// <summary>
    /// The steam threshold is inclusive; at or above this value the point applies.
    /// </summary>
    private int value;
    /// <summary>
    /// The attack-speed bonus given while the threshold is met.
    /// </summary>
    private float as_bonus; 
    public steamPoint(int val, float ats) { value = val; as_bonus = ats; }
    public bool isValid(float num) { return num >= value; }
    public float speedModifier() { return as_bonus; }
}
