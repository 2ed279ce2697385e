/*
 * A click, accepted at most once per 20 frames, deselects the tile and passes this object to
 * Gamecontroller.ClickScience. Each frame the sprite shows the ready image while playerResearch is
 * above zero, and the text shows then only if Science_Active is false.
 */
using UnityEngine;
using UnityEngine.UI;

public class scr_researchButton : MonoBehaviour
{
	public GameObject controller;

	private int tickCd;

	public Sprite spr_base;

	public Sprite spr_ready;

	public Image parent_image;

	public GameObject textObj;

	public bool Science_Active;

	public void ClickButton()
	{
		if (tickCd == 0)
		{
			Gamecontroller.clickDelay = 3;
			controller.GetComponent<Gamecontroller>().DeSelect_Tile();
			Debug.Log("Reg click");
			controller.GetComponent<Gamecontroller>().ClickScience(this.gameObject);
			// tickCd drops by one each Update, so the next click is accepted 20 frames later.
			tickCd = 20;
		}
	}

	public void EnableText()
	{
		textObj.gameObject.SetActive(true);
	}

	public void DisableText()
	{
		textObj.gameObject.SetActive(false);
	}

	private void Update()
	{
		if (tickCd != 0)
		{
			tickCd--;
		}
		if (Gamecontroller.playerResearch > 0)
		{
			if (!Science_Active)
			{
				EnableText();
			}
			else
			{
				DisableText();
			}
			parent_image.sprite = spr_ready;
		}
		else
		{
			parent_image.sprite = spr_base;
			DisableText();
		}
	}
}
