/*
 * Copies Gamecontroller.playerResearch into the text field every frame as a plain number.
 */
using TMPro;
using UnityEngine;

public class scr_TextResearch : MonoBehaviour
{
    [SerializeField] private TextMeshProUGUI m_Object;
    string research = "";

    void Update()
    {
        research = Gamecontroller.playerResearch.ToString();
        m_Object.text = research;
    }
}
