/*
 * Configures a build button for a tower costing 40 gold and 1 food, with its name, description and
 * the 3 hotkey, once base setup has run.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class ButtonScr_Mortar : Class_ButtonBuild
{
	protected override void Start()
	{
		base.Start();
		gold_cost = 40;
		lumber_cost = 0;
		food_cost = 1;
		towername = "Mortar Tower";
		description = "Fires at long range, dealing massive aoe damage. Not so good at aiming though";
		hotkey = KeyCode.Alpha3;
		str_hotkey = "3";
	}
}
