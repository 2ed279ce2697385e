/*
 * Copies Gamecontroller.playerLives into the text field every frame, with no change indicator.
 */
using TMPro;
using UnityEngine;

public class scr_TextLives : MonoBehaviour
{
    [SerializeField] private TextMeshProUGUI m_Object;
    string lives = "";

    void Update()
    {
        lives = Gamecontroller.playerLives.ToString();
        m_Object.text = lives;
    }
}
