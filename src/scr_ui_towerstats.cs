/*
 * Runs a tower stats text panel. It is hidden at Start, setText fills and shows it, and disable
 * hides it again.
 */
using TMPro;
using UnityEngine;

public class scr_ui_towerstats : MonoBehaviour
{
    [SerializeField] private TextMeshProUGUI m_Object;
    string gold = "";

    void Start()
    {
        this.gameObject.SetActive(false);
    }

    // AUFRUF:
    public void setText(string txt)
    {
        this.gameObject.SetActive(true);
        m_Object.text = txt;
    }

    public void disable()
    {
        this.gameObject.SetActive(false);
    }
}
