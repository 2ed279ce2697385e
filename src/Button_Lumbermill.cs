using System;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class Button_Lumbermill : Class_ButtonBuild
{
	/// <summary>
	/// Sets gold_increase to 5, which build adds to the cost after each build.
	/// </summary>
	protected override void Start()
	{
		base.Start();
		gold_cost = 15;
		// With 15 base and 5 per build, the cost runs 15, 20, 25.
		gold_increase = 5;
		food_cost = 0;
		lumber_cost = 0;
		towername = "Lumbermill";
		description = "+3 lumber at start of each wave\n<color=orange>Cost increased each time built</color>";
		hotkey = KeyCode.Alpha4;
		str_hotkey = "4";
	}
}
