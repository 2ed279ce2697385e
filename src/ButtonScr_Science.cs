/*
 * Sets a build button's cost to 40 lumber and 1 food, plus its name, description and the 6 hotkey,
 * after base setup.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class ButtonScr_Science : Class_ButtonBuild
{
	protected override void Start()
	{
		base.Start();
		gold_cost = 0;
		lumber_cost = 40;
		food_cost = 1;
		towername = "Science Tower";
		description = "Adds +4 science at round start.";
		hotkey = KeyCode.Alpha6;
		str_hotkey = "6";
	}
}
