/*
 * Gives a build button a price of 10 gold and 1 food, plus its name, description and the 1 hotkey,
 * after base setup.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class Button_Arrow : Class_ButtonBuild
{
	protected override void Start()
	{
		base.Start();
		gold_cost = 10;
		lumber_cost = 0;
		food_cost = 1;
		towername = "Archer Tower";
		description = "Fires projectiles at enemies";
		hotkey = KeyCode.Alpha1;
		str_hotkey = "1";
	}
}
