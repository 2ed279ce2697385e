/*
 * Runs a wave progress bar that is hidden at Start. UpdateValues stores a start value and a
 * current value and shows the bar, and TurnOff hides it.
 */
using UnityEngine;

public class scr_waveBar : MonoBehaviour
{
    public RectTransform barBackground;
    public RectTransform BarFill;

    private bool Active;
    private float startValue;
    private float currentValue;

    void Start()
    {
        this.gameObject.SetActive(false);
    }

    void Update()
    {
        if (Active == true)
        {
            // The width is 150 units times current over start, so 30 left of 120 gives 37.5 units.
            // startValue must be nonzero for a finite width.
            float len = currentValue / startValue;
            len = len * 150;
            BarFill.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, len); // X-Scale::
        }
    }

    public void UpdateValues(float StartValue, float CurrentValue)
    {
        startValue = StartValue;
        currentValue = CurrentValue;

        Active = true;
        this.gameObject.SetActive(true);
    }

    public void TurnOff()
    {
        Active = false;
        this.gameObject.SetActive(false);
    }
}
