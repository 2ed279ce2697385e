/*
 * Shows the player's gold each frame. While Gamecontroller.goldUpdated is above zero, the last
 * change follows in green or red.
 */
using TMPro;
using UnityEngine;

public class scr_TextGold : MonoBehaviour
{
    [SerializeField] private TextMeshProUGUI m_Object;
    string gold = "";

    void Update()
    {
        gold = Gamecontroller.playerGold.ToString();

        if (Gamecontroller.goldUpdated > 0)
            {
                if (Gamecontroller.goldUpdateAmount > 0)
                {
                    // For example, an amount of 30 renders as a green "+30", while -30 renders in
                    // red with its own minus sign.
                    gold = gold + "<color=green>+" + Gamecontroller.goldUpdateAmount.ToString() + "</color>";
                }
                if (Gamecontroller.goldUpdateAmount < 0)
                {
                    gold = gold + "<color=red>" + Gamecontroller.goldUpdateAmount.ToString() + "</color>";
                }
            }
        m_Object.text = gold;
    }
}
