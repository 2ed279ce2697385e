/*
 * Shows science progress toward Gamecontroller.research_cost as a percentage each frame. Zero
 * science is written as "0%" instead of "0.00%".
 */
using TMPro;
using UnityEngine;

public class scr_TextScience : MonoBehaviour
{
    [SerializeField] private TextMeshProUGUI m_Object;
    string science = "";
    float respercent = 0;

    void Update()
    {
        if(Gamecontroller.playerScience == 0){
            science = "0%";
        }else{
            respercent = Gamecontroller.playerScience / Gamecontroller.research_cost;
            science = respercent.ToString("0.00%");
        }
        
        m_Object.text = science;
    }
}
