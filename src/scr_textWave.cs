/*
 * Shows a "Wave n" banner when textUpdate is called and hides it after 300 Update calls, so the
 * time on screen depends on the frame rate.
 */
using TMPro;
using UnityEngine;

public class scr_textWave : MonoBehaviour
{
    [SerializeField] private TextMeshProUGUI m_Object;
    int duration;

    public void textUpdate(int wave)
    {
        this.gameObject.SetActive(true);
        string wavetext = "Wave " + wave.ToString();
        m_Object.text = wavetext;
        duration = 300;
    }

    void Start()
    {
        this.gameObject.SetActive(false);
    }

    void Update()
    {
        // duration starts at zero, so nothing counts down until textUpdate sets it.
        if(duration != 0)
        {
            duration--;
            if(duration == 0)
            {
                this.gameObject.SetActive(false);
            }
        }
    }
}
