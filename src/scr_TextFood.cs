/*
 * Shows the player's food each frame. While Gamecontroller.foodUpdated is above zero, the last
 * change follows in green or red.
 */
using TMPro;
using UnityEngine;

public class scr_TextFood : MonoBehaviour
{
    [SerializeField] private TextMeshProUGUI m_Object;
    string food = "";

    void Update()
    {
        food = Gamecontroller.playerFood.ToString();

        if (Gamecontroller.foodUpdated > 0)
            {
                if (Gamecontroller.foodUpdateAmount > 0)
                {
                    food = food + "<color=green>+" + Gamecontroller.foodUpdateAmount.ToString() + "</color>";
                }
                // A zero change adds nothing. A negative amount already carries its own minus
                // sign, so no prefix is written.
                if (Gamecontroller.foodUpdateAmount < 0)
                {
                    food = food + "<color=red>" + Gamecontroller.foodUpdateAmount.ToString() + "</color>";
                }
            }


        m_Object.text = food;
    }
}
