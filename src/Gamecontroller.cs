/*
 * Central controller for one game scene. It keeps the player's resources and modifier stats in
 * static fields, reachable without a reference, and it owns the tile grid, the UI built over it
 * and the tables behind the build, research and perk menus. Awake resets the statics and fills the
 * structure and perk tables. Start then builds the grid from the text layout and places the gem
 * slots, so the catalogue exists before any button reads it. Select_tile and DeSelect_Tile create
 * and destroy build buttons from catalogue keys, and ClickScience and ResearchStructure move keys
 * from the researchable list into the build menu. generatePerkButtons and perkClearList hold play
 * in gameState 1 while cards are shown, and Update ends the game once lives reach 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Runs the game: resources and their texts, the map and its path, tile selection and the build
/// menu, the stats panel, round hooks, research, perks and the end of a game. The static values
/// are set anew in Awake, so a reloaded scene starts fresh.
/// </summary>
public class Gamecontroller : MonoBehaviour
{
    /// <summary>
    /// Set to this object in Awake, giving static callers a handle on the controller object.
    /// </summary>
    public static GameObject self;

    //--RESOURCES--
    public static int playerGold;
    public static int playerLumber;
    public static int playerFood;
    public static int playerLives;
    public static int playerResearch;
    /// <summary>
    /// Progress toward the next research point; GainScience keeps it below research_cost by turning
    /// each full bar into a point.
    /// </summary>
    public static float playerScience;
    /// <summary>
    /// Starts at 12 in Awake and only grows, so the bars run 12, 20, 28 and so on.
    /// </summary>
    public static float research_cost;

    // Frames the "+n" of a text stays on screen after a change
    public static int goldUpdated;
    /// <summary>
    /// Last gold change passed to GainResource, kept with goldUpdated so the text can show it;
    /// negative when gold is spent.
    /// </summary>
    public static int goldUpdateAmount;
    public static int lumberUpdated;
    public static int lumberUpdateAmount;
    public static int foodUpdated;
    public static int foodUpdateAmount;

    // Figures of the run for the end screen
    public static int goldEarned;
    public static int lumberEarned;
    public static int researchUnlocked;

    //--STATS raised by structures and perks--
    public static int stat_farmBonus;
    public static float stat_farmScience;
    public static int stat_farmGold;
    /// <summary>
    /// Awake starts this at 3; of the int stats only this and goldMineGold, at 1, start above 0.
    /// </summary>
    public static int stat_LumberIncome;
    public static int stat_GPmineBonus;
    public static int stat_poisonBonus;
    public static int stat_rangeBonus;
    public static int stat_apBonus;
    public static float stat_mortarAsBonus;
    public static float stat_hillBonusDmg;
    public static float stat_alchScience;
    public static float gemChanceEpic;
    public static float gemChanceRare;
    public static int goldMineGold;

    /// <summary>
    /// startNewWave and WaveIncome call class_structure on each entry, so every object added here
    /// needs that component.
    /// </summary>
    public static List<GameObject> listActiveTowers;
    /// <summary>
    /// Every entry needs class_ancient, since WaveIncome calls IncreaseAncient on each one at the
    /// end of a round.
    /// </summary>
    public static List<GameObject> listAncient;

    /// <summary>
    /// 0 while playing, 1 while perk cards wait for a choice, 2 once the game has ended.
    /// </summary>
    public static int gameState;
    /// <summary>
    /// Counted down by one each frame in Update until it reaches 0.
    /// </summary>
    public static int clickDelay;
    /// <summary>
    /// Reset to 1 in Awake and set to 0 by EndGameScreen.
    /// </summary>
    public static float timeModifier = 1f;

    //--MAP--
    public static Vector3[] pathingArray;
    public static int[] pathingDirection;

    /// <summary>
    /// One row a line, starting at z 0; a tile is 10 units wide. '.' plan, '#' road, 'r' rocky
    /// plan, 'f' forest, 'g' gold vein, 'w' water, 'h' hill.
    /// </summary>
    string[] mapLayout = new string[] {
        "ff........#..........",
        "f......gr.#.ff.......",
        "..w.....r.#.ff.......",
        "..........#..........",
        "......#####.....g....",
        "......#.........r....",
        "....g.#..w.h.........",
        "....r.#..ww..........",
        "....r.#.........h....",
        "......#..............",
        "......#########......",
        "..............#......",
        "..ff....h..rg.#......",
        "...f........r.#.ww...",
        "..............#......",
        "..............#..ff..",
        "..............#...f..",
        "...h..........#......",
        "..............#......",
        "..............#......",
    };

    /// <summary>
    /// Indexed [column, row]: the first index runs along x and the second along z, so tile [x, y]
    /// stands at (x*10, 0, y*10).
    /// </summary>
    public GameObject[,] array_Tiles;
    /// <summary>
    /// Only tiles carrying PlanScr are added here, by PlaceTile; ReplaceTile removes the tile it
    /// swaps out.
    /// </summary>
    public List<GameObject> availableTiles = new List<GameObject>();
    /// <summary>
    /// Filled in GenerateMap, then cleared at each startNewWave and rebuilt from whatever tiles
    /// carry scr_planRoad at that moment.
    /// </summary>
    public List<GameObject> mushroomRoad = new List<GameObject>();

    /// <summary>
    /// Tile prefabs chosen by the layout characters; '.' and 'h' both use prefabPlan.
    /// </summary>
    public GameObject prefabPlan;
    public GameObject prefabRoad;
    public GameObject prefabRocky;
    public GameObject prefabForest;
    public GameObject prefabGold;
    public GameObject prefabWater;

    //--SELECTION AND UI--
    public static bool has_Selected;
    public static GameObject selected_tile;

    public RectTransform ui_layer;
    public GameObject prefabBuildButton;
    public GameObject prefabResearchOption;
    public GameObject prefabPerkCard;
    public GameObject prefabArtefact;
    public GameObject towerStats;
    public GameObject statusBackground;
    /// <summary>
    /// Five gem slot buttons, laid out in Start; ui_ShowStats turns on as many of them as the tower
    /// has slots.
    /// </summary>
    public GameObject[] towerGemSlots = new GameObject[5];
    public GameObject endScreen;

    /// <summary>
    /// Buttons made by GenerateBuildButtons; DeSelect_Tile destroys them all and empties the list.
    /// </summary>
    List<GameObject> buildButtons = new List<GameObject>();
    List<GameObject> researchOptions = new List<GameObject>();
    List<GameObject> perkCards = new List<GameObject>();
    /// <summary>
    /// Number of artefacts placed so far; it only grows, and it sets the next artefact's x offset.
    /// </summary>
    int artefactCount;
    /// <summary>
    /// Kept from the last ClickScience so that ResearchStructure can clear its Science_Active flag.
    /// </summary>
    scr_researchButton researchButton;

    //--CATALOGUE--
    /// <summary>
    /// Every structure under "key_field" keys, as SpawnerController keeps its mobs; the costs are
    /// static so that perks and structures can change them.
    /// </summary>
    static Hashtable buildCatalogue = new Hashtable();
    /// <summary>
    /// Keys shown when an empty tile is selected; research appends to it, so it grows during a
    /// game.
    /// </summary>
    List<string> buildMenu = new List<string>();
    /// <summary>
    /// Keys ClickScience can still offer; ResearchStructure removes each key it unlocks.
    /// </summary>
    List<string> researchable = new List<string>();

    /// <summary>
    /// Holds _id, _title, _tooltip and _image entries under each perk name, all written by addPerk.
    /// </summary>
    Hashtable perkTable = new Hashtable();
    List<string> perkNames = new List<string>();

    void Awake()
    {
        self = gameObject;

        playerGold = 20;
        playerLumber = 10;
        playerFood = 3;
        playerLives = 20;
        playerResearch = 0;
        playerScience = 0;
        research_cost = 12;
        goldUpdated = 0;
        lumberUpdated = 0;
        foodUpdated = 0;
        goldEarned = 0;
        lumberEarned = 0;
        researchUnlocked = 0;

        stat_farmBonus = 0;
        stat_farmScience = 0;
        stat_farmGold = 0;
        stat_LumberIncome = 3;
        stat_GPmineBonus = 0;
        stat_poisonBonus = 0;
        stat_rangeBonus = 0;
        stat_apBonus = 0;
        stat_mortarAsBonus = 0;
        stat_hillBonusDmg = 0;
        stat_alchScience = 4;
        gemChanceEpic = 5;
        gemChanceRare = 20;
        goldMineGold = 1;

        listActiveTowers = new List<GameObject>();
        listAncient = new List<GameObject>();
        gameState = 0;
        clickDelay = 0;
        timeModifier = 1f;
        has_Selected = false;
        selected_tile = null;

        // FillCatalogue clears the static table first, so cost changes made in a previous scene do
        // not carry over.
        FillCatalogue();
        FillPerks();
    }

    void Start()
    {
        GenerateMap();
        for (int i = 0; i < towerGemSlots.Length; i++)
        {
            // The slots sit in a row at x 266, 306, 346, 386 and 426, y -220, and stay hidden
            // until ui_ShowStats turns some on.
            towerGemSlots[i].GetComponent<scr_towerInventoryButton>().setPos(new Vector2(266 + 40 * i, -220), gameObject);
            towerGemSlots[i].SetActive(false);
        }
    }

    void Update()
    {
        // Per-frame countdowns: each resource's change stays on show for the 60 frames that
        // GainResource sets.
        if (clickDelay > 0) clickDelay--;
        if (goldUpdated > 0) goldUpdated--;
        if (lumberUpdated > 0) lumberUpdated--;
        if (foodUpdated > 0) foodUpdated--;

        // GetKey is true on every frame the key is held, but after the first DeSelect_Tile
        // has_Selected is false, so the call runs once per selection.
        if (Input.GetKey(KeyCode.Escape) && has_Selected)
        {
            DeSelect_Tile();
        }

        // The gameState check keeps EndGameScreen from running again on later frames while lives
        // stay at or below 0.
        if (playerLives <= 0 && gameState != 2)
        {
            EndGameScreen("defeat");
        }
    }

    //--------------------------------
    //----Resources and rounds--------
    //--------------------------------

    public static void GainResource(int amount, string type)
    {
        // type must be "gold", "lumber" or "food"; any other string changes nothing. A negative
        // amount spends: the text still shows it for 60 frames, but the earned totals only take
        // gains.
        if (type == "gold")
        {
            playerGold += amount;
            goldUpdated = 60;
            goldUpdateAmount = amount;
            if (amount > 0) goldEarned += amount;
        }
        if (type == "lumber")
        {
            playerLumber += amount;
            lumberUpdated = 60;
            lumberUpdateAmount = amount;
            if (amount > 0) lumberEarned += amount;
        }
        if (type == "food")
        {
            playerFood += amount;
            foodUpdated = 60;
            foodUpdateAmount = amount;
        }
    }

    /// <summary>
    /// A full bar gives a research point and the next bar costs 8 more.
    /// </summary>
    public static void GainScience(float amount)
    {
        playerScience += amount;
        // A loop rather than an if, so one large gain can pay several points. From 0 science at
        // cost 12, a gain of 40 leaves 28 at cost 20, then 8 at cost 28, which ends with 2 points
        // and 8 science.
        while (playerScience >= research_cost)
        {
            playerScience -= research_cost;
            playerResearch += 1;
            research_cost += 8;
        }
    }

    public float RequestScienceUpdate()
    {
        // Fill of the current bar, from 0 up to just below 1; after the example in GainScience it
        // is 8/28, about 0.29.
        return playerScience / research_cost;
    }

    public void startNewWave()
    {
        // Road tiles can change during a game, so the list is rebuilt from nothing by scanning
        // every tile in the grid before the towers get roundStart.
        mushroomRoad.Clear();
        foreach (GameObject tile in array_Tiles) if (tile.GetComponent<scr_planRoad>() != null) mushroomRoad.Add(tile);
        foreach (GameObject structure in listActiveTowers)
        {
            structure.GetComponent<class_structure>().roundStart();
        }
        // Stores the spawner's wave_level in UnlockManager; both components must sit on this same
        // object.
        GetComponent<UnlockManager>().metaDataSet("AP_RoundLevel", GetComponent<SpawnerController>().wave_level);
    }

    public static void WaveIncome()
    {
        // Every structure runs roundEnd before any ancient grows, each in list order.
        foreach (GameObject structure in listActiveTowers)
        {
            structure.GetComponent<class_structure>().roundEnd();
        }
        foreach (GameObject ancient in listAncient)
        {
            ancient.GetComponent<class_ancient>().IncreaseAncient();
        }
    }

    public void EndGameScreen(string result)
    {
        gameState = 2;
        timeModifier = 0;
        // Clears any selection so that build buttons, stats and gem slots do not stay over the end
        // screen.
        DeSelect_Tile();
        endScreen.SetActive(true);
        endScreen.GetComponent<scr_DefeatScreenController>().initStats(result);
    }

    public void youLose()
    {
        // The spawner is reset before scene index 0 loads; the reload runs Awake again, which
        // resets this class's statics.
        GetComponent<SpawnerController>().SpawnerReset();
        SceneManager.LoadScene(0);
    }

    //--------------------------------
    //----Map-------------------------
    //--------------------------------

    void GenerateMap()
    {
        // Width comes from the first row, so every row must be at least that long or the indexing
        // below throws; this layout is 21 columns by 20 rows.
        int width = mapLayout[0].Length;
        array_Tiles = new GameObject[width, mapLayout.Length];
        for (int y = 0; y < mapLayout.Length; y++)
        {
            for (int x = 0; x < width; x++)
            {
                // Any character not tested below, such as '.' or 'h', keeps prefabPlan.
                char c = mapLayout[y][x];
                GameObject prefab = prefabPlan;
                if (c == '#') prefab = prefabRoad;
                if (c == 'r') prefab = prefabRocky;
                if (c == 'f') prefab = prefabForest;
                if (c == 'g') prefab = prefabGold;
                if (c == 'w') prefab = prefabWater;
                GameObject tile = PlaceTile(x, y, prefab, new Vector3(x * 10, 0, y * 10));
                // A hill is a plan tile with isHill set, so prefabPlan must carry PlanScr.
                if (c == 'h') tile.GetComponent<PlanScr>().isHill = true;
                if (c == '#') mushroomRoad.Add(tile);
            }
        }
        // Runs after the whole grid is placed, so every tile exists by the time each road tile's
        // RocksUpdate runs.
        foreach (GameObject road in mushroomRoad)
        {
            road.GetComponent<scr_planRoad>().RocksUpdate();
        }

        // The road's corners, the last beyond z 196 where enemies leak; direction 0 walks +z, 1
        // walks -x and 2 walks +x.
        pathingArray = new Vector3[] { new Vector3(100, 0, 40), new Vector3(60, 0, 40), new Vector3(60, 0, 100), new Vector3(140, 0, 100), new Vector3(140, 0, 210) };
        // Each entry is the direction walked to reach the corner at the same index. From the
        // road's start at column 10, row 0, the route walks +z to (100,40), -x to (60,40), +z to
        // (60,100), +x to (140,100) and +z to (140,210), which gives 0,1,0,2,0.
        pathingDirection = new int[] { 0, 1, 0, 2, 0 };
    }

    /// <summary>
    /// Every prefab needs class_plan. The tile is written into array_Tiles at [x, y], over whatever
    /// reference was there, and is listed as available only if it has PlanScr.
    /// </summary>
    GameObject PlaceTile(int x, int y, GameObject prefab, Vector3 position)
    {
        GameObject tile = Instantiate(prefab, position, Quaternion.identity);
        tile.GetComponent<class_plan>().SetGridPos(x, y);
        tile.GetComponent<class_plan>().Controller = gameObject;
        array_Tiles[x, y] = tile;
        if (tile.GetComponent<PlanScr>() != null) availableTiles.Add(tile);
        return tile;
    }

    /// <summary>
    /// Off the map the id is -1, which no check asks for.
    /// </summary>
    public int GetTileID(int x, int y)
    {
        GameObject tile = GetTileInstance(x, y);
        if (tile == null) return -1;
        // The id is the tile's class_plan.plan_type; perkTileEffect treats 0 as a free plan tile.
        return tile.GetComponent<class_plan>().plan_type;
    }

    public GameObject GetTileInstance(int x, int y)
    {
        // GetLength(0) is the width and GetLength(1) the row count, so (21, 0) or (0, 20) returns
        // null on this 21 by 20 map.
        if (x < 0 || y < 0 || x >= array_Tiles.GetLength(0) || y >= array_Tiles.GetLength(1)) return null;
        return array_Tiles[x, y];
    }

    /// <summary>
    /// The new tile takes the old one's world position and grid place. The old tile leaves
    /// availableTiles first, and PlaceTile adds the new one only if it has PlanScr. mushroomRoad is
    /// left as it is until the next startNewWave.
    /// </summary>
    public void ReplaceTile(int x, int y, GameObject prefab)
    {
        GameObject old = array_Tiles[x, y];
        availableTiles.Remove(old);
        PlaceTile(x, y, prefab, old.transform.position);
        // Unity destroys the object at the end of the frame, so old stays usable for the rest of
        // this frame.
        Destroy(old);
    }

    //--------------------------------
    //----Selection and menus---------
    //--------------------------------

    /// <summary>
    /// Mode 0 is an empty tile and opens the base build menu; for mode 1 the tile's own upgrade
    /// buttons are made by PlanScr.
    /// </summary>
    public void Select_tile(GameObject tile, int mode)
    {
        has_Selected = true;
        selected_tile = tile;
        // The tile must carry PlanScr, which supplies the hover material.
        tile.GetComponent<MeshRenderer>().material = tile.GetComponent<PlanScr>().mousemat;
        // Modes other than 0 build no buttons here.
        if (mode == 0)
        {
            GenerateBuildButtons(buildMenu);
        }
    }

    public void DeSelect_Tile()
    {
        // Also works with nothing selected: the null check skips function_Deselect, and the rest
        // only hides and clears.
        if (selected_tile != null)
        {
            selected_tile.GetComponent<PlanScr>().function_Deselect();
        }
        has_Selected = false;
        selected_tile = null;
        foreach (GameObject button in buildButtons)
        {
            Destroy(button);
        }
        buildButtons.Clear();
        towerStats.GetComponent<scr_ui_towerstats>().disable();
        statusBackground.GetComponent<scr_ui_backgroundHandler>().setInActive();
        foreach (GameObject slot in towerGemSlots)
        {
            slot.SetActive(false);
        }
    }

    public void GenerateBuildButtons(List<string> keys)
    {
        // Buttons run left to right from x -300 in steps of 60, so the six base keys sit from -300
        // to 0, and each researched key adds one further right.
        for (int i = 0; i < keys.Count; i++)
        {
            string key = keys[i];
            GameObject button = Instantiate(prefabBuildButton, ui_layer);
            // Costs go to setButton as gold, food, lumber, which differs from addStructure's order
            // of gold, lumber, food. Each key needs all nine catalogue entries; an absent cost is
            // null, and the int cast then throws.
            button.GetComponent<Class_ButtonBuild>().setButton(GetBuildCost(key, "_goldCost"), GetBuildCost(key, "_foodCost"), GetBuildCost(key, "_lumberCost"),
                (string)buildCatalogue[key + "_name"], (string)buildCatalogue[key + "_desc"], (KeyCode)buildCatalogue[key + "_hotkey"],
                Resources.Load("Structure/" + key) as GameObject, Resources.Load("icons/" + key) as Texture2D,
                (int)buildCatalogue[key + "_type"], (string)buildCatalogue[key + "_element"], (string)buildCatalogue[key + "_unlock"]);
            button.GetComponent<Class_ButtonBuild>().setPosition(-300 + 60 * i, -200);
            buildButtons.Add(button);
        }
    }

    public void ui_ShowStats(GameObject structure)
    {
        class_parentTower tower = structure.GetComponent<class_parentTower>();
        // Damage, range and attack speed come from the tower's getters and armor pierce from its
        // field; the structure must carry class_parentTower.
        string stats = "Damage: " + tower.getDmg().ToString() + "\nRange: " + tower.getRange().ToString()
            + "\nAttack speed: " + tower.getAttackSpeed().ToString() + "\nArmor pierce: " + tower.stat_armorPierce.ToString();
        towerStats.GetComponent<scr_ui_towerstats>().setText(stats);
        statusBackground.GetComponent<scr_ui_backgroundHandler>().setActive();
        tower.statusIcon(statusBackground);
        // Every slot gets its key even when it is hidden, so tower.gemSlot needs at least five
        // entries for this loop.
        for (int i = 0; i < towerGemSlots.Length; i++)
        {
            towerGemSlots[i].SetActive(i < tower.towerGemCount);
            towerGemSlots[i].GetComponent<scr_towerInventoryButton>().SetKey(tower.gemSlot[i]);
        }
    }

    public void ui_ShowStatsCivil(GameObject structure)
    {
        // Civil structures show only their status icons, with no stats text and no gem slots.
        statusBackground.GetComponent<scr_ui_backgroundHandler>().setActiveAndHide();
        structure.GetComponent<class_structure>().statusIcon(statusBackground);
    }

    public void TowerInventory_UpdateKey(int slot, string gem)
    {
        // slot must lie from 0 to 4, the size of towerGemSlots.
        towerGemSlots[slot].GetComponent<scr_towerInventoryButton>().SetKey(gem);
    }

    //--------------------------------
    //----Catalogue-------------------
    //--------------------------------

    public static void SetBuildCost(string key, string suffix, int value)
    {
        // Creates the entry or overwrites it; the suffix is "_goldCost", "_lumberCost" or
        // "_foodCost" so that GetBuildCost can read it back.
        buildCatalogue[key + suffix] = value;
    }

    public static void IncreaseBuildCost(string key, string suffix, int step)
    {
        // The entry must already exist, or the cast fails. A farm's "_lumberCost" of 10 with a
        // step of 5 becomes 15, and buttons built after that show the new cost.
        buildCatalogue[key + suffix] = (int)buildCatalogue[key + suffix] + step;
    }

    static int GetBuildCost(string key, string suffix)
    {
        return (int)buildCatalogue[key + suffix];
    }

    /// <summary>
    /// Type 1 builds, 2 upgrades, 3 upgrades keeping the ancient power; the element is what the
    /// tower deals.
    /// </summary>
    void addStructure(string key, string name, string desc, int gold, int lumber, int food, KeyCode hotkey, int type, string element, string unlockKey)
    {
        // Nine entries per key, each under the key plus a suffix; adding the same key again
        // overwrites all nine.
        buildCatalogue[key + "_name"] = name;
        buildCatalogue[key + "_desc"] = desc;
        buildCatalogue[key + "_goldCost"] = gold;
        buildCatalogue[key + "_lumberCost"] = lumber;
        buildCatalogue[key + "_foodCost"] = food;
        buildCatalogue[key + "_hotkey"] = hotkey;
        buildCatalogue[key + "_type"] = type;
        buildCatalogue[key + "_element"] = element;
        buildCatalogue[key + "_unlock"] = unlockKey;
    }

    void FillCatalogue()
    {
        buildCatalogue.Clear();

        // Base menu
        addStructure("archerTower", "Archer Tower", "Fires projectiles at enemies", 10, 0, 1, KeyCode.Alpha1, 1, "physic", "none");
        addStructure("shotgun", "Shotgun Tower", "Fires a spread of bullets at nearby targets, low range", 20, 0, 1, KeyCode.Alpha2, 1, "physic", "none");
        addStructure("mortar", "Mortar Tower", "Fires at long range, dealing massive aoe damage. Not so good at aiming though", 40, 0, 1, KeyCode.Alpha3, 1, "physic", "none");
        addStructure("lumberMill", "Lumbermill", "+3 lumber at the end of each wave, clears nearby forest for lumber\n<color=orange>Cost increased each time built</color>", 15, 0, 0, KeyCode.Alpha4, 1, "civic", "none");
        addStructure("farm", "Farm", "Adds 3 food when built\n<color=orange>Cost increased each time built</color>", 0, 10, 0, KeyCode.Alpha5, 1, "civic", "none");
        addStructure("science", "Science Tower", "Adds +4 science at the end of each wave", 0, 40, 1, KeyCode.Alpha6, 1, "civic", "none");
        // The base keys use Alpha1 to Alpha6 and the researchable keys use Alpha7 to Alpha0 and
        // then Q, E, R, T, Y, U, so the menu's hotkeys stay distinct however many are researched.
        buildMenu.AddRange(new string[] { "archerTower", "shotgun", "mortar", "lumberMill", "farm", "science" });

        // Researchable into the base menu
        addStructure("mine", "Mine", "Pays gem points beside rocky tiles and gold beside gold veins each wave\n<color=orange>Cost increased each time built</color>", 20, 30, 0, KeyCode.Alpha7, 1, "civic", "lumber3");
        addStructure("hq", "Workshop", "Headquarters for the tesla engineers", 60, 40, 1, KeyCode.Alpha8, 1, "civic", "none");
        addStructure("tesla", "Tesla Tower", "Strikes ground enemies instantly", 50, 10, 1, KeyCode.Alpha9, 1, "air", "none");
        addStructure("ancient", "Ancient Tower", "Gains power every wave; hits ground enemies only", 60, 20, 1, KeyCode.Alpha0, 1, "earth", "none");
        addStructure("tidal", "Tidal Tower", "Fires bursts of piercing water shots and pays 2 gem points each wave", 50, 20, 1, KeyCode.Q, 1, "water", "none");
        addStructure("steam", "Steam Tower", "Builds up steam as it fires and attacks faster with it; water nearby cools it", 50, 10, 1, KeyCode.E, 1, "fire", "none");
        addStructure("ganister", "Ganister Tower", "Fires in bursts, then rests until the next wave", 60, 10, 1, KeyCode.R, 1, "earth", "none");
        addStructure("iceVillage", "Ice Village", "Fires a ring of ice shards that slow enemies", 50, 20, 1, KeyCode.T, 1, "water", "none");
        addStructure("mushroom", "Mushroom Farm", "Plants 3 poison mushrooms on the road nearby", 40, 20, 1, KeyCode.Y, 1, "earth", "none");
        addStructure("eyrie", "Eyrie", "A nest of two birds that circle it and attack flyers", 50, 20, 1, KeyCode.U, 1, "air", "none");
        // Ten keys; ClickScience offers three of them at a time while at least three remain.
        researchable.AddRange(new string[] { "mine", "hq", "tesla", "ancient", "tidal", "steam", "ganister", "iceVillage", "mushroom", "eyrie" });

        // Upgrades
        addStructure("archerTower2", "Guard Tower", "A longer range of 40", 40, 0, 0, KeyCode.Z, 2, "physic", "guardTower");
        addStructure("archerTower3", "Chu-Ko-Nu", "Rapid fire tower with range 45", 100, 20, 0, KeyCode.Z, 2, "physic", "choKu");
        addStructure("crossbowTower", "Crossbow Tower", "8 damage and 5 armor pierce", 50, 0, 0, KeyCode.X, 2, "physic", "none");
        addStructure("brilliant", "Brilliant Tower", "25 damage with 10 armor pierce", 120, 20, 0, KeyCode.Z, 2, "physic", "none");
        addStructure("minotaur", "Minotaur", "Fires 3 armor-piercing projectiles in a fan", 60, 0, 0, KeyCode.Z, 2, "physic", "none");
        addStructure("minotaurKing", "Minotaur King", "The minotaur's fan with more range, damage and pierce", 150, 20, 0, KeyCode.Z, 2, "physic", "none");
        addStructure("hydra", "Hydra", "Fires a fan of 5 pellets at the target", 70, 0, 0, KeyCode.X, 2, "earth", "none");
        addStructure("queenHydra", "Queen Hydra", "The hydra's fan with range 25 and splashing bolts", 160, 20, 0, KeyCode.Z, 2, "earth", "none");
        addStructure("mortarTower2", "Heavy Mortar", "Range 20-80 with damage 40", 80, 0, 0, KeyCode.Z, 2, "physic", "none");
        addStructure("mortarTower3", "Siege Mortar", "Range 20-80 with damage 200", 200, 20, 0, KeyCode.Z, 2, "physic", "none");
        addStructure("rocket", "Arcane Cannon", "Fires volleys of shells; nothing closer than 20", 90, 10, 0, KeyCode.X, 2, "physic", "none");
        addStructure("arcaneTank", "Arcane Artillery", "Multi-shot artillery with a dead zone of 20", 200, 30, 0, KeyCode.Z, 2, "physic", "none");
        addStructure("teslaLv2", "Heavy Tesla", "Longer range and more damage", 90, 10, 0, KeyCode.Z, 2, "air", "none");
        addStructure("teslaLv3", "Pyro Tesla", "The highest damage of the tesla line", 200, 30, 0, KeyCode.Z, 2, "air", "none");
        addStructure("workshop", "Tesla Workshop", "Buffs nearby tesla towers each wave", 80, 20, 0, KeyCode.X, 2, "air", "none");
        addStructure("teslaLab", "Tesla Lab", "Slow heavy strikes, a larger buff for nearby teslas and a choice of perks", 200, 40, 0, KeyCode.Z, 2, "air", "hq");
        addStructure("pureTower", "Pure Tower", "2 damage per ancient power", 100, 20, 0, KeyCode.Z, 3, "earth", "none");
        addStructure("prismaTower", "Prisma Tower", "4 damage per ancient power", 220, 40, 0, KeyCode.Z, 3, "earth", "none");
        addStructure("reflectiveTower", "Reflective Tower", "Hits two targets with full armor pierce", 120, 20, 0, KeyCode.X, 3, "earth", "none");
        addStructure("rainbowTower", "Rainbow Tower", "Fires at up to 6 targets, ignoring armor", 240, 40, 0, KeyCode.Z, 3, "earth", "none");
        addStructure("tidalIndustry", "Tidal Industry", "Faster, stronger bursts; boosts mills, mines and labs beside it", 90, 20, 0, KeyCode.Z, 2, "water", "none");
        addStructure("tidalDefender", "Tidal Defender", "Piercing shots and gem points each wave", 200, 30, 0, KeyCode.Z, 2, "water", "none");
        addStructure("cryo", "Cryo Cannon", "Pays 2 gem points at the end of every wave", 100, 20, 0, KeyCode.X, 2, "water", "none");
        addStructure("furnace", "Furnace", "Vents steam from three pipes", 90, 10, 0, KeyCode.Z, 2, "fire", "none");
        addStructure("blaster", "Blaster", "The largest steam pool and three steam thresholds", 200, 30, 0, KeyCode.Z, 2, "fire", "none");
        addStructure("crystalGanister", "Crystal Ganister", "Stronger bursts", 100, 20, 0, KeyCode.Z, 2, "earth", "mine1");
        addStructure("volcano", "Volcano", "Bursts of fire", 220, 30, 0, KeyCode.Z, 2, "fire", "none");
        addStructure("iceTower2", "Ice Tower", "Slower rings of ice", 90, 20, 0, KeyCode.Z, 2, "water", "none");
        addStructure("iceTower3", "Ice Spire", "Fires 12 shards whenever an enemy is in range", 200, 30, 0, KeyCode.Z, 2, "water", "none");
        addStructure("mushroom2", "Cap Mushroom", "Plants 6 mushrooms within range 40", 80, 20, 0, KeyCode.Z, 2, "earth", "none");
        addStructure("deathMushroom", "Death Mushroom", "Plants 8 mushrooms within range 60", 200, 30, 0, KeyCode.Z, 2, "earth", "none");
        addStructure("mushroomLab", "Mushroom Lab", "Fires homing projectiles; raises the poison bonus\n<color=orange>Cost increased each time built</color>", 90, 30, 0, KeyCode.X, 2, "earth", "science1");
        addStructure("kombucha", "Kombucha", "Plants 3 mushrooms and adds 3 to the poison bonus", 150, 30, 0, KeyCode.Z, 2, "earth", "none");
        addStructure("thunderNest", "Thunderbird Nest", "Three birds at higher damage", 120, 30, 0, KeyCode.Z, 2, "air", "none");
    }

    //--------------------------------
    //----Research--------------------
    //--------------------------------

    /// <summary>
    /// With a research point, offers up to three structures not yet researched.
    /// </summary>
    public void ClickScience(GameObject researchButtonObj)
    {
        // The button reference is stored before the checks, so ResearchStructure always works with
        // the one clicked last.
        researchButton = researchButtonObj.GetComponent<scr_researchButton>();
        // Nothing happens without a research point or while options are already on screen.
        if (playerResearch <= 0 || researchButton.Science_Active) return;

        List<string> offer = new List<string>(researchable);
        // Draws from a copy and removes each pick, so no key repeats; with only two keys left, two
        // options appear. The options stand at x -200, 0 and 200.
        for (int i = 0; i < 3 && offer.Count > 0; i++)
        {
            string key = offer[Random.Range(0, offer.Count)];
            offer.Remove(key);
            GameObject option = Instantiate(prefabResearchOption, ui_layer);
            ClassButtonScience science = option.GetComponent<ClassButtonScience>();
            science.Controller = gameObject;
            science.setButton(GetBuildCost(key, "_goldCost"), GetBuildCost(key, "_foodCost"), GetBuildCost(key, "_lumberCost"),
                (string)buildCatalogue[key + "_name"], (string)buildCatalogue[key + "_desc"], key,
                Resources.Load("icons/" + key) as Texture2D, 1, (string)buildCatalogue[key + "_element"]);
            science.setPosition(-200 + 200 * i, 0);
            researchOptions.Add(option);
        }
        researchButton.Science_Active = true;
    }

    /// <summary>
    /// Expects ClickScience to have run first, since this clears researchButton's flag. The key
    /// moves from researchable to buildMenu, so the next empty tile shows it and research never
    /// offers it again.
    /// </summary>
    public void ResearchStructure(string key)
    {
        buildMenu.Add(key);
        researchable.Remove(key);
        playerResearch -= 1;
        researchUnlocked += 1;
        foreach (GameObject option in researchOptions)
        {
            Destroy(option);
        }
        researchOptions.Clear();
        researchButton.Science_Active = false;
    }

    //--------------------------------
    //----Perks-----------------------
    //--------------------------------

    /// <summary>
    /// Listed in the order of scr_ui_perk's ids.
    /// </summary>
    void FillPerks()
    {
        // Ids follow the call order: medic is 0 and zavacado is 18, nineteen perks in all.
        addPerk("medic", "Medic", "+5 lives");
        addPerk("emergencySupplies", "Emergency Supplies", "+5 food");
        addPerk("forestry", "Forestry", "Lumber mills make 1 more lumber each wave");
        addPerk("diamond", "Diamond", "+200 gold");
        addPerk("discovery", "Discovery", "+1 research point");
        addPerk("forestGuide", "Forest Guide", "Lumber mills cost 10 gold and 5 lumber");
        addPerk("goldenArrow", "Golden Arrow", "Archer towers need no food");
        addPerk("armorPierce", "Armor Pierce", "+2 armor pierce for every tower");
        addPerk("ballistics", "Ballistics", "+5 range for every tower");
        addPerk("epicMiner", "Epic Miner", "+20% chance that a gem is epic");
        addPerk("cropRotation", "Crop Rotation", "Farms give 2 more food");
        addPerk("foodScience", "Food Science", "Farms give 1 more food and 16 science");
        addPerk("bundlePlanks", "Bundle of Planks", "+75 lumber");
        addPerk("orbScience", "Orb Science", "Science towers make 3 more science each wave");
        addPerk("motherload", "Motherload", "12 free tiles become gold veins");
        addPerk("mythrilPickaxe", "Mythril Pickaxe", "Mines get 1 more gem point for each rocky tile beside them");
        addPerk("kingOfTheHill", "King of the Hill", "Towers on hills deal 20% more damage");
        addPerk("rainOfChaos", "Rain of Chaos", "Mortars attack 25% faster");
        addPerk("zavacado", "Zavacado", "Farms give 1 more food and 30 gold");
    }

    void addPerk(string name, string title, string tooltip)
    {
        // The id is the count before this perk is added, so it equals the perk's index in
        // perkNames.
        perkTable[name + "_id"] = perkNames.Count;
        perkTable[name + "_title"] = title;
        perkTable[name + "_tooltip"] = tooltip;
        perkTable[name + "_image"] = "perks/" + name;
        perkNames.Add(name);
    }

    /// <summary>
    /// Three different perk cards; play waits in gameState 1 until one is chosen.
    /// </summary>
    public void generatePerkButtons()
    {
        gameState = 1;
        // Clears the selection so that no build menu stays open under the cards.
        DeSelect_Tile();
        // Draws from a copy so the three cards differ; the loop always draws three times, so
        // perkNames needs at least three entries.
        List<string> offer = new List<string>(perkNames);
        for (int i = 0; i < 3; i++)
        {
            string name = offer[Random.Range(0, offer.Count)];
            offer.Remove(name);
            GameObject card = Instantiate(prefabPerkCard, ui_layer);
            scr_ui_perk perk = card.GetComponent<scr_ui_perk>();
            perk.setPerk((int)perkTable[name + "_id"], (string)perkTable[name + "_tooltip"], (string)perkTable[name + "_title"], (string)perkTable[name + "_image"]);
            perk.perkInternalName = name;
            perk.controller = gameObject;
            perk.perkMotherTile = prefabGold;
            // Cards stand at x -200, 0 and 200, the same positions the research options use.
            perk.setPosition(-200 + 200 * i, 0);
            perkCards.Add(card);
        }
    }

    public void perkCreateArtefact(string name)
    {
        GameObject artefact = Instantiate(prefabArtefact, ui_layer);
        // Artefacts line up at y 200 from x -420 in steps of 40: -420, -380, -340 and on.
        artefact.GetComponent<scr_perkArtefact>().create((string)perkTable[name + "_tooltip"], (string)perkTable[name + "_title"], (string)perkTable[name + "_image"], -420 + 40 * artefactCount, 200);
        artefactCount++;
    }

    public void perkClearList()
    {
        foreach (GameObject card in perkCards)
        {
            Destroy(card);
        }
        perkCards.Clear();
        // Returns play from gameState 1 to 0 once the cards are gone.
        gameState = 0;
    }

    /// <summary>
    /// Turns up to amount free plan tiles into the given tile.
    /// </summary>
    public void perkTileEffect(GameObject tile, int amount)
    {
        // FindAll returns a new list, so ReplaceTile can remove tiles from availableTiles inside
        // the loop without disturbing these draws.
        List<GameObject> free = availableTiles.FindAll(t => t.GetComponent<class_plan>().plan_type == 0);
        // Stops early when free tiles run out: an amount of 12 with 5 free tiles replaces only 5.
        for (int i = 0; i < amount && free.Count > 0; i++)
        {
            GameObject target = free[Random.Range(0, free.Count)];
            free.Remove(target);
            // The new tile keeps the old one's grid place, read from its class_plan.
            ReplaceTile(target.GetComponent<class_plan>().gridPosX, target.GetComponent<class_plan>().gridPosY, tile);
        }
    }
}
