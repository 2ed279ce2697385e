/*
 * Shows the player's lumber each frame. While Gamecontroller.lumberUpdated is above zero, the last
 * change follows in green or red.
 */
using TMPro;
using UnityEngine;

public class scr_TextLumber : MonoBehaviour
{
    [SerializeField] private TextMeshProUGUI m_Object;
    string lumber = "";

    void Update()
    {
        lumber = Gamecontroller.playerLumber.ToString();

        if (Gamecontroller.lumberUpdated > 0)
            {
                if (Gamecontroller.lumberUpdateAmount > 0)
                {
                    lumber = lumber + "<color=green>+" + Gamecontroller.lumberUpdateAmount.ToString() + "</color>";
                }
                // When lumberUpdateAmount is zero, neither branch runs and only the plain amount
                // appears.
                if (Gamecontroller.lumberUpdateAmount < 0)
                {
                    lumber = lumber + "<color=red>" + Gamecontroller.lumberUpdateAmount.ToString() + "</color>";
                }
            }
        m_Object.text = lumber;
    }
}
