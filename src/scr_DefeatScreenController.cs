/*
 * Fills an end-of-game screen. initStats reads the wave reached from the controller object's
 * SpawnerController, gems from its dataBaseGems and gold, lumber and research totals from
 * Gamecontroller's static fields. It writes each into its TextMeshPro label, then passes the
 * outcome to SetWinText to set the headline text and colour.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class scr_DefeatScreenController : MonoBehaviour
{
    public TextMeshProUGUI textGoldEarned;
    public TextMeshProUGUI textLumberEarned;
    public TextMeshProUGUI textWaveCount;
    public TextMeshProUGUI textResearch;
    public TextMeshProUGUI textGems;
    public TextMeshProUGUI textVictory;

    //controller to refer to the main game controller
    public GameObject controller;

    string colorVictory = "#4BFD2A";
    string colorDefeat = "#AB0000";

   /// <summary>
   /// Only the exact string "defeat" shows a loss; any other value, such as "victory", shows
   /// Victory.
   /// </summary>
   public void initStats(string victory)
    {
        //show the basic stats
        int wave = controller.GetComponent<SpawnerController>().wave_level;
        textWaveCount.text = "Wave: " + wave.ToString();

        int gems = controller.GetComponent<dataBaseGems>().gemsEarned;
        textGems.text = "Gems: " + gems.ToString();

        //show the resource stats
        int goldEarned = Gamecontroller.goldEarned;
        textGoldEarned.text = "Gold earned: " + goldEarned.ToString();

        int lumberEarned = Gamecontroller.lumberEarned;
        textLumberEarned.text = "Lumber earned: " + lumberEarned.ToString();

        int researchUnlocked = Gamecontroller.researchUnlocked;
        textResearch.text = "Towers unlocked: " + researchUnlocked.ToString();

        if (victory == "defeat")
        {
            SetWinText(false);
        }
        else { SetWinText(true); }

    }

    public void SetWinText(bool victory)
    {
        if (victory == true)
        {
            textVictory.text = "Victory!";

            Color newColor;

            // The unbraced if governs only the colour assignment, so if parsing fails the text
            // keeps its previous colour.
            if (ColorUtility.TryParseHtmlString(colorVictory, out newColor))

                //sets the color
                textVictory.color = newColor;

        }
        else
        {
            textVictory.text = "Defeat";
            Color newSColor;

            if (ColorUtility.TryParseHtmlString(colorDefeat, out newSColor))

                //sets the color
                textVictory.color = newSColor;
        }
    }
}
