/*
 * On placement the farm sets its tower type to farm, grants 3 plus stat_farmBonus food, and raises
 * the next farm's lumber cost by 8. It also pays the farm science and gold bonuses from
 * Gamecontroller stats when they are above zero.
 */
using UnityEngine;

public class scr_farm : class_structure
{
     private void Start()
     {
         transform.rotation = Quaternion.Euler(0, 90, 0);
         Gamecontroller.GainResource(3 + Gamecontroller.stat_farmBonus, "food");
         towerType = "farm";
         Gamecontroller.IncreaseBuildCost("farm", "_lumberCost",  8);
         
         if (Gamecontroller.stat_farmScience > 0) {
	         Gamecontroller.GainScience(Gamecontroller.stat_farmScience);
         }
         
         if (Gamecontroller.stat_farmGold > 0) {
	         Gamecontroller.GainResource(Gamecontroller.stat_farmGold, "gold");
         }
     }
 }
