/*
 * Holds a button and image reference and places its RectTransform at a given anchored position.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIButtonScience_graphics : MonoBehaviour
{
	public Button newBtn;

	public Image newImage;

	public GameObject object_Button;

	public void setPosition(float xpos, float ypos)
	{
		this.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(xpos, ypos);
	}
}
