/*
 * Each frame, sets a fill bar's width to 128 units times the fraction returned by
 * Gamecontroller.RequestScienceUpdate. progressScience does nothing.
 */
using UnityEngine;

public class UI_sciencebar : MonoBehaviour
{
    public Gamecontroller gm;
    public RectTransform barFill;

    void Start()
    {
        
    }

    public void progressScience()
    {
    }

    void Update()
    {
        float percentage = gm.RequestScienceUpdate();
        percentage = percentage*128;
        barFill.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, percentage);
        
    }
}
