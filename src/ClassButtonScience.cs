/*
 * Drives one research button: setButton fills in its costs, title, tooltip and icon, and
 * clickButton passes the stored towerkey to the Gamecontroller for research. The tooltip text is
 * built only inside setButton and written once to a text field, so later changes to the costs or
 * description do not appear until setButton runs again. Controller must be assigned before a
 * click, because nothing in this class sets it.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ClassButtonScience : MonoBehaviour
{
	public int gold_cost;

	public int food_cost;

	public int lumber_cost;

	protected int gold_increase;

	protected int food_increase;

	protected int lumber_increase;

	public bool active;

	public string towername;

	public string towerkey;

	public string description;

	private string structureType;

	private string tooltip;

	public GameObject particle;

	public GameObject icon_object;

	public GameObject Controller;

	[SerializeField]
	private TextMeshProUGUI txt_title;

	[SerializeField]
	private TextMeshProUGUI txt_tooltip;

	protected int button_type = 1;

	/// <summary>
	/// Puts a type line chosen from structureType first, then only the nonzero costs, then the
	/// description; an unmatched or null type leaves the first line empty. For example, 0 gold, 40
	/// lumber and 1 food shows only the lumber and food parts.
	/// </summary>
	private void GenerateTooltip()
	{
		tooltip = "";
		string typeLine = string.Empty;
		if (structureType == "civic")
		{
			typeLine = "<color=#a5fadf>Civilian Structure</color>";
		}
		if (structureType == "physic")
		{
			typeLine = "<color=#ffb947>Physical Tower</color>";
		}
		if (structureType == "air")
		{
			typeLine = "<color=#4affcc>Air Tower</color>";
		}
		if (structureType == "earth")
		{
			typeLine = "<color=#00b82e>Earth Tower</color>";
		}
		if (structureType == "fire")
		{
			typeLine = "<color=#fc6914>Fire Tower</color>";
		}
		if (structureType == "water")
		{
			typeLine = "<color=#308aff>Water Tower</color>";
		}
		tooltip = tooltip + typeLine + "\n";
		if (gold_cost > 0)
		{
			tooltip = tooltip + "<color=yellow>Gold: " + gold_cost + " </color>";
		}
		if (lumber_cost > 0)
		{
			tooltip = tooltip + "<color=green>Lumber: " + lumber_cost + " </color>";
		}
		if (food_cost > 0)
		{
			tooltip = tooltip + "<color=red>Food: " + food_cost + " </color>";
		}
		tooltip += "\n";
		tooltip += description;
	}

	public void clickButton()
	{
		Gamecontroller.clickDelay = 3;
		Controller.GetComponent<Gamecontroller>().DeSelect_Tile();
		// towerkey comes only from setButton, so setButton must run before a click has a key to
		// pass.
		Controller.GetComponent<Gamecontroller>().ResearchStructure(towerkey);
	}

	/// <summary>
	/// Stores the data and writes the title and the freshly built tooltip to their text fields. The
	/// icon becomes a sprite covering the whole texture with a centred pivot.
	/// </summary>
	public void setButton(int gcost, int fcost, int lcost, string name, string desc, string TowKey, Texture2D tImage, int type, string structure)
	{
		gold_cost = gcost;
		food_cost = fcost;
		structureType = structure;
		towerkey = TowKey;
		lumber_cost = lcost;
		towername = name;
		txt_title.text = name;
		description = desc;
		GenerateTooltip();
		txt_tooltip.text = tooltip;
		button_type = type;
		Sprite sprite = Sprite.Create(tImage, new Rect(0f, 0f, tImage.width, tImage.height), new Vector2(0.5f, 0.5f));
		icon_object.GetComponent<Image>().sprite = sprite;
	}

	public void setPosition(float xpos, float ypos)
	{
		this.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(xpos, ypos);
	}
}
