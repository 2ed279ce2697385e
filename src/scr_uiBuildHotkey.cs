/*
 * Copies the referenced build button's hotkey label into its text every frame, so a change made by
 * setButton appears at once.
 */
using TMPro;
using UnityEngine;

public class scr_uiBuildHotkey : MonoBehaviour
{
	public GameObject reference;

	[SerializeField]
	private TextMeshProUGUI m_Object;

	private void Update()
	{
		string str_hotkey = reference.GetComponent<Class_ButtonBuild>().str_hotkey;
		m_Object.text = str_hotkey;
	}
}
