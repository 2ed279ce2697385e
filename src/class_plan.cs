/*
 * Stores a tile's plan type and grid coordinates; SetGridPos sets both coordinates together and
 * ReturnType reads the type back.
 */
using UnityEngine;

public class class_plan : MonoBehaviour
{
	public int plan_type;

	public int gridPosX;

	public int gridPosY;

	public GameObject Controller;

	public int ReturnType()
	{
		return plan_type;
	}

	public void SetGridPos(int posX, int posY)
	{
		gridPosX = posX;
		gridPosY = posY;
	}
}
