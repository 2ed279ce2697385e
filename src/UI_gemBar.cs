/*
 * Every frame, sizes a gem-point fill bar from the dataBaseGems reference and prints its fill as a
 * percentage.
 */
using UnityEngine;
using TMPro;

public class UI_gemBar : MonoBehaviour
{
    public dataBaseGems gm;
    public RectTransform barFill;
    [SerializeField] private TextMeshProUGUI m_Object;

    void Start()
    {
        
    }

    void Update()
    {
        float percentage = 0;
        // For example 32 of 128 points gives 0.25, which becomes a width of 32 out of 128 units.
        percentage = gm.gemPoints / gm.gemPointMax;
        percentage = percentage*128;
        barFill.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, percentage); // X-Scale::

        // Dividing by 128 restores the 0 to 1 fraction, which the "0.00%" format multiplies by
        // 100, so 0.25 shows as 25.00%.
        percentage = percentage / 128;
        string textoutput;
        if(percentage == 0){
            textoutput = "0%";
        }else{
            textoutput = percentage.ToString("0.00%");
        }
        m_Object.text = textoutput;
        
    }
}
