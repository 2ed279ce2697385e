/*
 * Burst timing shared by ganister-style towers: a burst lasts currentBurst frames, counted down by
 * the time modifier, then the tower stays on cooldown until GanisterRefresh clears both flags.
 */
using UnityEngine;

public class scr_parent_ganister : class_parentTower
{
    public bool onCooldown = false;
    public bool GanisterActive = false;
    public float attack_duration;
    public float currentBurst = 0f;

    protected void GanisterAttack_Duration()
    {
        // With attack_duration 500 and time modifier 1, the burst ends on the 500th call.
        currentBurst -= 1f * Gamecontroller.timeModifier;
        if (currentBurst <= 0f)
        {
            onCooldown = true;
            GanisterActive = false;
        }
    }

    protected void GanisterRefresh()
    {
        onCooldown = false;
        GanisterActive = false;
    }
}
