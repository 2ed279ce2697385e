/*
 * Sets a build button's price to 20 gold and 1 food, plus its name, description and the 2 hotkey,
 * once base setup has run.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class ButtonScr_Shotgun : Class_ButtonBuild
{
	protected override void Start()
	{
		base.Start();
		gold_cost = 20;
		lumber_cost = 0;
		food_cost = 1;
		towername = "Shotgun Tower";
		description = "Fires a spread of bullets at nearby targets, low range";
		hotkey = KeyCode.Alpha2;
		str_hotkey = "2";
	}
}
