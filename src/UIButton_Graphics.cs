using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UIButton_Graphics : MonoBehaviour, IPointerExitHandler, IEventSystemHandler, IPointerEnterHandler
{
	public Button newBtn;

	public Image newImage;

	public GameObject object_Button;

	public void OnPointerEnter(PointerEventData eventData)
	{
		// This logs on every hover.
		Debug.Log((object)"Registered Enter");
		((Component)object_Button.GetComponent<Class_ButtonBuild>()).GetComponent<Class_ButtonBuild>().BTN_mouse();
	}

	public void OnPointerExit(PointerEventData eventData)
	{
		((Component)object_Button.GetComponent<Class_ButtonBuild>()).GetComponent<Class_ButtonBuild>().BTN_exit();
	}

	public void setPosition(float xpos, float ypos)
	{
		((Component)((Component)this).gameObject.GetComponent<RectTransform>()).GetComponent<RectTransform>().anchoredPosition = new Vector2(xpos, ypos);
	}
}
