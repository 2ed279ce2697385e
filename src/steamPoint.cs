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
    public steamPoint(int threshold, float bonus) { value = threshold; as_bonus = bonus; }
    public bool isValid(float steam) { return steam >= value; }
    public float speedModifier() { return as_bonus; }
}
