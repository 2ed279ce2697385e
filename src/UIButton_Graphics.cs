/*
 * Forwards pointer enter and exit on this UI element to the Class_ButtonBuild on object_Button,
 * which shows and hides its tooltip; it also places itself by anchored position.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UIButton_Graphics : MonoBehaviour, IPointerExitHandler, IPointerEnterHandler
{
	public Button newBtn;

	public Image newImage;

	public GameObject object_Button;

	public void OnPointerEnter(PointerEventData eventData)
	{
		Debug.Log("Registered Enter");
		// The tooltip is regenerated on each enter, so it reflects current costs and unlock state.
		object_Button.GetComponent<Class_ButtonBuild>().BTN_mouse();
	}

	public void OnPointerExit(PointerEventData eventData)
	{
		object_Button.GetComponent<Class_ButtonBuild>().BTN_exit();
	}

	public void setPosition(float xpos, float ypos)
	{
		this.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(xpos, ypos);
	}
}
