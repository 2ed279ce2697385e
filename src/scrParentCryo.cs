/*
 * Empty class_parentTower subclass that serves as the shared base for cryo towers.
 */
using UnityEngine;

public class scrParentCryo : class_parentTower
{
}
