/*
 * Health bar attached to each mob: hidden until the first damage or heal, then sized to the hp
 * fraction; ScaleNormalize cancels the parent's scale.
 */
using UnityEngine;

public class scr_hpBar : MonoBehaviour
{
	public GameObject mainBar;
    public RectTransform hpBar;
	private float timer;
    private bool active;
	
    void Start()
    {
        mainBar.SetActive(false);
    }

    public void HpBarRotation(float rota) {
        this.gameObject.transform.localRotation = Quaternion.Euler(0, rota, 0);
    }

    public void barUpdate(float tHp, float maxHP)
    {
	    mainBar.SetActive(true);
		// The width is the hp fraction times 5 units; for example, 15 of 30 hp gives 2.5.
		float hpview = (tHp / maxHP) * 50 / 10;
        hpBar.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, hpview);
	}

    public void ScaleNormalize(float scaler)
    {
        // The inverse scale undoes the mob's scale (a parent scale of 2 gives 0.5), and the main
        // bar is lifted 6 units.
        this.gameObject.GetComponent<RectTransform>().localScale = new Vector3(1 / scaler, 1 / scaler, 1 / scaler);
        mainBar.transform.position = new Vector3(transform.position.x, transform.position.y + 6, transform.position.z);
    }
}
