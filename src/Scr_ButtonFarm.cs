/*
 * Sets up the farm build button with no gold or food cost and a rising lumber cost, plus its name,
 * description and the 5 hotkey, after base setup.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class Scr_ButtonFarm : Class_ButtonBuild
{
	protected override void Start()
	{
		base.Start();
		gold_cost = 0;
		food_cost = 0;
		// Starts at 10 lumber with lumber_increase 4, so the cost runs 10, 14, 18.
		lumber_cost = 10;
		lumber_increase = 4;
		towername = "Farm";
		description = "Adds 4 food when built\n<color=orange>Cost increased each time built</color>";
		hotkey = KeyCode.Alpha5;
		str_hotkey = "5";
	}
}
