/*
 * Runs one game speed button. Clicking sets Gamecontroller.timeModifier to this button's
 * framerate, and each frame the button shows the selected sprite only while the shared value
 * equals its own.
 */
using UnityEngine.UI;
using TMPro;
using UnityEngine;

public class scr_speedbutton : MonoBehaviour
{

    public float framerate = 0;

    // Logic for the button-colors
    public Sprite spr_selected;
    public Sprite spr_basic;
    public Image img;

    public void clickBtn()
    {
        Gamecontroller.timeModifier = framerate;
        Debug.Log("Framerate set to " + framerate.ToString());
    }

    void Update()
    {
        if (Gamecontroller.timeModifier == framerate)
        {
            img.sprite = spr_selected;
        }
        else
        {
            img.sprite = spr_basic;
        }
    }

}
