/*
 * Shared behaviour for build and upgrade buttons, configured either by a subclass Start or by
 * setButton. clickButton sends the click to build or upgrade according to button_type. Both paths
 * read the selected tile and player resources from static Gamecontroller fields, pay through
 * Gamecontroller.GainResource, register the new structure in listActiveTowers and deselect the
 * tile. Update polls the hotkey while a tile is selected, and every fifth frame it refreshes the
 * unlock state and whether the button can be clicked. The hover tooltip is rebuilt from the
 * current fields each time it is shown.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Class_ButtonBuild : MonoBehaviour
{
	public int gold_cost;

	public int food_cost;

	public int lumber_cost;

	/// <summary>
	/// Amounts added to the matching cost after each successful build; they stay zero unless a
	/// subclass sets them, and upgrade does not apply them.
	/// </summary>
	protected int gold_increase;

	protected int food_increase;

	protected int lumber_increase;

	public KeyCode hotkey;

	public GameObject prefab_build;

	public string str_hotkey;

	public bool active;

	public string towername;

	public string description;

	private string structureType;

	/// <summary>
	/// Key passed to UnlockManager both to check the unlock and to fetch its tooltip text; it stays
	/// "none" unless setButton replaces it.
	/// </summary>
	private string unlockKey = "none";

	private string tooltip;

	private Button myBtn;

	public GameObject particle;

	public GameObject parentobj;

	public GameObject Controller;

	public GameObject lockImage;

	/// <summary>
	/// Starts false, so a button configured only by a subclass Start stays locked until the first
	/// achievement check in Update returns true.
	/// </summary>
	private bool isUnlocked;

	[SerializeField]
	private TextMeshProUGUI m_Object;

	/// <summary>
	/// A value of 1 builds on an empty tile, while 2 and 3 both upgrade the tile's structure; 3
	/// also carries the ancient power over to the new structure.
	/// </summary>
	protected int button_type = 1;

	/// <summary>
	/// Starts at 4, so the first Update reaches 5 and runs the unlock and cost refresh at once;
	/// after that it repeats every fifth frame.
	/// </summary>
	private int i_count = 4;

	/// <summary>
	/// Places prefab_build on the selected tile only when each resource covers its cost and nothing
	/// is built there yet; otherwise nothing happens.
	/// </summary>
	private void build(int cost, int lumberCost, int foodCost, GameObject prefab)
	{
		GameObject selected_tile = Gamecontroller.selected_tile;
		// Non-short-circuit & evaluates every condition, including the tile lookup, even when gold
		// is already short.
		if (cost <= Gamecontroller.playerGold & (selected_tile.GetComponent<PlanScr>().HasBuilt == 0) & (lumberCost <= Gamecontroller.playerLumber) & (foodCost <= Gamecontroller.playerFood))
		{
			Controller.GetComponent<scr_AudioMaster>().sfx_PlayButton(0);
			selected_tile.GetComponent<PlanScr>().structure = Object.Instantiate<GameObject>(prefab_build, new Vector3(selected_tile.transform.position.x, selected_tile.transform.position.y, selected_tile.transform.position.z), Quaternion.identity);
			Object.Instantiate<GameObject>(particle, new Vector3(selected_tile.transform.position.x, selected_tile.transform.position.y, selected_tile.transform.position.z), Quaternion.Euler(-90f, 0f, 0f));
			// Marking the tile built makes any later build on the same tile fail the check above.
			selected_tile.GetComponent<PlanScr>().HasBuilt = 1;
			selected_tile.GetComponent<PlanScr>().structure.GetComponent<class_structure>().setGM(Controller);
			selected_tile.GetComponent<PlanScr>().structure.GetComponent<class_structure>().setPlan(selected_tile);
			Gamecontroller.listActiveTowers.Add(selected_tile.GetComponent<PlanScr>().structure);
			Controller.GetComponent<Gamecontroller>().availableTiles.Remove(selected_tile);
			Controller.GetComponent<Gamecontroller>().DeSelect_Tile();
			// Tiles of plan type 2 may carry a rocks object, which is destroyed once the structure
			// is placed.
			if (selected_tile.GetComponent<PlanScr>().plan_type == 2 && selected_tile.GetComponent<PlanScr>().rocks != null)
			{
				Object.Destroy(selected_tile.GetComponent<PlanScr>().rocks);
			}
			// Resources are spent after placement, and zero costs are skipped.
			if (cost > 0)
			{
				Gamecontroller.GainResource(-cost, "gold");
			}
			if (lumberCost > 0)
			{
				Gamecontroller.GainResource(-lumberCost, "lumber");
			}
			if (foodCost > 0)
			{
				Gamecontroller.GainResource(-foodCost, "food");
			}
			// Cost growth is applied after payment, so the next build costs more: the Farm, at 10
			// lumber with an increase of 4, charges 10 and then 14.
			gold_cost += gold_increase;
			lumber_cost += lumber_increase;
			food_cost += food_increase;
		}
	}

	/// <summary>
	/// Replaces the structure on the selected tile with prefab_build, checking only resources and
	/// not HasBuilt. Ancient power and gem slots are read from the old structure before it is
	/// destroyed and then applied to the new one.
	/// </summary>
	private void upgrade(int cost, int lumberCost, int foodCost, GameObject prefab)
	{
		GameObject selected_tile = Gamecontroller.selected_tile;
		GameObject structure = selected_tile.GetComponent<PlanScr>().structure;
		if (cost <= Gamecontroller.playerGold & (lumberCost <= Gamecontroller.playerLumber) & (foodCost <= Gamecontroller.playerFood))
		{
			Controller.GetComponent<scr_AudioMaster>().sfx_PlayButton(1);
			int ancientPower = 0;
			if (button_type == 3)
			{
				ancientPower = structure.GetComponent<class_ancient>().GetPower();
				Gamecontroller.listAncient.Remove(structure);
			}
			// The old structure leaves listActiveTowers before it is destroyed, and the new one is
			// added back below.
			Gamecontroller.listActiveTowers.Remove(structure);
			List<string> gems = new List<string>();
			// Only structures with stats are read as class_parentTower: their upgrade buffs are
			// removed and the first towerGemCount gem slot strings are copied.
			if (structure.GetComponent<class_structure>().hasStats)
			{
				structure.GetComponent<class_parentTower>().towerUpgradeBuffRemoval();
				for (int i = 0; i < structure.GetComponent<class_parentTower>().towerGemCount; i++)
				{
					gems.Add(structure.GetComponent<class_parentTower>().gemSlot[i]);
				}
			}
			// Power and gems are already held in locals, so the new instance can be set up without
			// reading the destroyed one.
			Object.Destroy(structure);
			selected_tile.GetComponent<PlanScr>().structure = Object.Instantiate<GameObject>(prefab_build, new Vector3(selected_tile.transform.position.x, selected_tile.transform.position.y, selected_tile.transform.position.z), Quaternion.identity);
			if (button_type == 3)
			{
				selected_tile.GetComponent<PlanScr>().structure.GetComponent<class_ancient>().SetPower(ancientPower);
			}
			if (gems.Count != 0)
			{
				// Gems are replayed through AddPrevGems in their original slot order.
				foreach (string gem in gems)
				{
					selected_tile.GetComponent<PlanScr>().structure.GetComponent<class_parentTower>().AddPrevGems(gem);
				}
			}
			Object.Instantiate<GameObject>(particle, new Vector3(selected_tile.transform.position.x, selected_tile.transform.position.y, selected_tile.transform.position.z), Quaternion.Euler(-90f, 0f, 0f));
			selected_tile.GetComponent<PlanScr>().structure.GetComponent<class_structure>().setGM(Controller);
			selected_tile.GetComponent<PlanScr>().structure.GetComponent<class_structure>().setPlan(selected_tile);
			Gamecontroller.listActiveTowers.Add(selected_tile.GetComponent<PlanScr>().structure);
			Controller.GetComponent<Gamecontroller>().DeSelect_Tile();
			// Unlike build, an upgrade is not followed by any cost increase.
			if (cost > 0)
			{
				Gamecontroller.GainResource(-cost, "gold");
			}
			if (lumberCost > 0)
			{
				Gamecontroller.GainResource(-lumberCost, "lumber");
			}
			if (foodCost > 0)
			{
				Gamecontroller.GainResource(-foodCost, "food");
			}
		}
	}

	/// <summary>
	/// Wraps the value in a color tag, so ("#ff7c3b", "x") gives
	/// &lt;color=#ff7c3b&gt;x&lt;/color&gt;.
	/// </summary>
	private string colorText(string hexColor, string value)
	{
		return "<color=" + hexColor + ">" + value + "</color>";
	}

	/// <summary>
	/// Builds, in order: a lock notice with UnlockManager's text if locked, the bold name with its
	/// hotkey, a type line, the nonzero costs and the description. The Archer Tower shows "Archer
	/// Tower(1)" and only the gold cost. A button set up only by a subclass Start has no
	/// structureType, so its type line is empty.
	/// </summary>
	private void GenerateTooltip()
	{
		tooltip = "";
		if (!isUnlocked)
		{
			tooltip += colorText("#ff7c3b", "[Achievement Required]\n" + Controller.GetComponent<UnlockManager>().callGetTooltip(unlockKey));
			tooltip += "\n";
		}
		tooltip += "<b>";
		tooltip += towername;
		tooltip = tooltip + "(<color=yellow>" + str_hotkey + "</color>)";
		tooltip += "</b>";
		string typeLine = string.Empty;
		if (structureType == "civic")
		{
			typeLine = "\n<color=#a5fadf>Civilian Structure</color>";
		}
		if (structureType == "physic")
		{
			typeLine = "\n<color=#ffb947>Physical Tower</color>";
		}
		if (structureType == "air")
		{
			typeLine = "\n<color=#4affcc>Air Tower</color>";
		}
		if (structureType == "earth")
		{
			typeLine = "\n<color=#00b82e>Earth Tower</color>";
		}
		if (structureType == "fire")
		{
			typeLine = "\n<color=#fc6914>Fire Tower</color>";
		}
		if (structureType == "water")
		{
			typeLine = "\n<color=#308aff>Water Tower</color>";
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

	/// <summary>
	/// True only when gold, lumber and food each meet the current cost; equal amounts pass, so 10
	/// gold covers a 10 gold cost.
	/// </summary>
	private bool checkCost()
	{
		bool result = false;
		if (Gamecontroller.playerGold >= gold_cost && Gamecontroller.playerLumber >= lumber_cost && Gamecontroller.playerFood >= food_cost)
		{
			result = true;
		}
		return result;
	}

	private void Update()
	{
		if (Gamecontroller.has_Selected)
		{
			active = true;
			// GetKey is true on every frame the key is held, so clickButton can repeat; a repeated
			// build on the same tile fails the HasBuilt check.
			if (Input.GetKey(hotkey))
			{
				clickButton();
			}
		}
		else
		{
			active = false;
		}
		i_count++;
		if (i_count == 5)
		{
			i_count = 0;
			// The unlock is checked only while still locked; once it is true, the lock image is
			// hidden and it is not checked again here.
			if (!isUnlocked)
			{
				isUnlocked = Controller.GetComponent<UnlockManager>().callAchievementCheck(unlockKey);
				if (isUnlocked)
				{
					lockImage.SetActive(false);
				}
			}
			// The button can be clicked only when it is both affordable and unlocked.
			if (checkCost() && isUnlocked)
			{
				myBtn.interactable = true;
			}
			else
			{
				myBtn.interactable = false;
			}
		}
	}

	/// <summary>
	/// Subclasses call this first, so myBtn is set before their own setup and before Update uses
	/// it.
	/// </summary>
	protected virtual void Start()
	{
		Controller = Gamecontroller.self;
		myBtn = parentobj.GetComponent<Button>();
	}

	/// <summary>
	/// Clicks are ignored unless a tile is selected (active, set in Update) and the button is
	/// unlocked. Types 2 and 3 both go to upgrade, which tells them apart by button_type; any other
	/// type does nothing.
	/// </summary>
	public void clickButton()
	{
		if (!active || !isUnlocked)
		{
			return;
		}
		if (button_type == 1)
		{
			build(gold_cost, lumber_cost, food_cost, prefab_build);
		}
		if (button_type == 2)
		{
			upgrade(gold_cost, lumber_cost, food_cost, prefab_build);
		}
		if (button_type == 3)
		{
			upgrade(gold_cost, lumber_cost, food_cost, prefab_build);
		}
	}

	/// <summary>
	/// Called on pointer enter by UIButton_Graphics; the tooltip is rebuilt first, so current costs
	/// and lock state show.
	/// </summary>
	public void BTN_mouse()
	{
		GenerateTooltip();
		scr_tooltip.ShowTooltip_static(tooltip);
	}

	public void BTN_exit()
	{
		scr_tooltip.HideTooltip_static();
	}

	/// <summary>
	/// Configures a button from data. Controller is read from Gamecontroller.self here as well, and
	/// the unlock is checked at once, so the lock image hides right away for unlocked entries.
	/// </summary>
	public void setButton(int gcost, int fcost, int lcost, string name, string desc, KeyCode hkey, GameObject tprefab, Texture2D tImage, int type, string structure, string UnlockKey)
	{
		gold_cost = gcost;
		food_cost = fcost;
		structureType = structure;
		lumber_cost = lcost;
		towername = name;
		description = desc;
		hotkey = hkey;
		unlockKey = UnlockKey;
		Controller = Gamecontroller.self;
		isUnlocked = Controller.GetComponent<UnlockManager>().callAchievementCheck(unlockKey);
		if (isUnlocked)
		{
			lockImage.SetActive(false);
		}
		str_hotkey = hkey.ToString();
		// Any six-character key name loses its first five characters, so "Alpha5" becomes "5";
		// names of other lengths, such as "Q", are kept whole.
		if (str_hotkey.Length == 6)
		{
			str_hotkey = str_hotkey.Remove(0, 5);
		}
		prefab_build = tprefab;
		button_type = type;
		// The icon sprite covers the whole texture with a centred pivot and goes on parentobj's
		// Image.
		Button button = parentobj.GetComponent<Button>();
		Sprite sprite = Sprite.Create(tImage, new Rect(0f, 0f, tImage.width, tImage.height), new Vector2(0.5f, 0.5f));
		button.GetComponent<Image>().sprite = sprite;
		m_Object.text = str_hotkey;
	}

	public void setPosition(float xpos, float ypos)
	{
		RectTransform rectTransform = this.gameObject.GetComponent<RectTransform>();
		rectTransform.anchoredPosition = new Vector2(xpos, ypos);
		// Being first among its siblings makes this element draw behind the others in the same
		// parent.
		rectTransform.SetAsFirstSibling();
	}
}
