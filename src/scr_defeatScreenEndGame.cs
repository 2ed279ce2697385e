/*
 * Button handler that forwards a click to the assigned Gamecontroller's youLose.
 */
using UnityEngine;

public class scr_defeatScreenEndGame : MonoBehaviour
{
    public Gamecontroller controller;

    public void ClickButton()
    {
        controller.youLose();
    }

}
