/*
 * Builds the whole starting scene in code. Build first creates an inactive "Resources" root and
 * fills it through BuildPrefabs, then creates the camera, sky light, music object, the canvas with
 * its HUD, buttons, tooltip, tower panel and end screen, and the GameController object that
 * carries the manager components. UI, Text, Label, UIButton and Card layer components onto new
 * elements, while Template files each template under Resources by a slash-separated path. Fields a
 * script keeps private are filled through Set by reflection. The last block hands the created
 * objects and templates to Gamecontroller, SpawnerController and dataBaseGems, so those references
 * are in place when Build returns.
 */
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The start: builds what the engine's scene and prefabs would hold (the controller object, the
/// UI, the map's prefabs and every template under an inactive "Resources" object) and sets it
/// going, through the engine's own API only.
/// </summary>
public static partial class GameStart
{
    /// <summary>
    /// The inactive root that every Template call starts from, so Build must set it before any
    /// template is made; a path with folders would otherwise call Find on a null Transform.
    /// </summary>
    static Transform resources;

    public static void Build()
    {
        // The root is created and deactivated before any template exists, so each template is
        // inactive in the hierarchy from the moment it is parented here, while its own activeSelf
        // stays true.
        GameObject root = new GameObject("Resources");
        root.SetActive(false);
        resources = root.transform;
        // BuildPrefabs depends on resources being set, because each of its Template calls starts
        // from it.
        BuildPrefabs();

        GameObject camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(100, 60, -20);
        camera.transform.rotation = Quaternion.Euler(50, 0, 0);
        camera.AddComponent<CameraControl>();
        Light sky = new GameObject("Sky").AddComponent<Light>();
        GameObject music = new GameObject("Music");
        scr_musicObj musicObj = music.AddComponent<scr_musicObj>();
        musicObj.snd_source = music.AddComponent<AudioSource>();
        // Fills every existing slot of the music object's sfx array with a blank clip named
        // music0, music1 and so on; the array length comes from scr_musicObj, not from here.
        Clips(musicObj.sfx, "music");

        // The canvas is the only UI element without a parent; its RectTransform, sized 1280 by
        // 720, is passed as the parent of every HUD element that follows.
        GameObject canvas = UI("Canvas", null);
        RectTransform ui = canvas.GetComponent<RectTransform>();
        ui.sizeDelta = new Vector2(1280, 720);

        // One GameObject carries all the managers; the new-wave look and click scripts, the
        // research, restart and end-screen scripts below are handed this GameObject itself rather
        // than a single component.
        GameObject controller = new GameObject("GameController");
        Gamecontroller game = controller.AddComponent<Gamecontroller>();
        SpawnerController spawner = controller.AddComponent<SpawnerController>();
        controller.AddComponent<UnlockManager>();
        dataBaseGems gems = controller.AddComponent<dataBaseGems>();
        scr_AudioMaster audio = controller.AddComponent<scr_AudioMaster>();
        audio.snd_source = controller.AddComponent<AudioSource>();
        Clips(audio.sfx, "sfx");

        // The HUD
        Label<scr_TextGold>("GoldText", ui);
        Label<scr_TextLumber>("LumberText", ui);
        Label<scr_TextFood>("FoodText", ui);
        Label<scr_TextLives>("LivesText", ui);
        Label<scr_TextResearch>("ResearchText", ui);
        Label<scr_TextScience>("ScienceText", ui);

        GameObject waveBar = UI("WaveBar", ui);
        scr_waveBar bar = waveBar.AddComponent<scr_waveBar>();
        bar.barBackground = UI("WaveBarBackground", waveBar.transform).GetComponent<RectTransform>();
        bar.BarFill = UI("WaveBarFill", waveBar.transform).GetComponent<RectTransform>();
        // The gem bar reads the dataBaseGems component made above, and its text goes into the
        // m_Object field by reflection.
        UI_gemBar gemBar = UI("GemBar", ui).AddComponent<UI_gemBar>();
        gemBar.gm = gems;
        gemBar.barFill = UI("GemBarFill", gemBar.transform).GetComponent<RectTransform>();
        Set(gemBar, "m_Object", Text("GemBarText", gemBar.transform, ""));
        UI_sciencebar scienceBar = UI("ScienceBar", ui).AddComponent<UI_sciencebar>();
        scienceBar.gm = game;
        scienceBar.barFill = UI("ScienceBarFill", scienceBar.transform).GetComponent<RectTransform>();

        Button newWave = UIButton("NewWaveButton", ui);
        // The button carries two scripts: scr_NewWave gets the button, its Image and the
        // controller, and scr_newWave_controller supplies ClickButton, the only click listener.
        scr_NewWave newWaveLook = newWave.gameObject.AddComponent<scr_NewWave>();
        newWaveLook.newBtn = newWave;
        newWaveLook.newImage = newWave.GetComponent<Image>();
        newWaveLook.spawner = controller;
        scr_newWave_controller newWaveClick = newWave.gameObject.AddComponent<scr_newWave_controller>();
        newWaveClick.spawner = controller;
        newWave.onClick.AddListener(newWaveClick.ClickButton);

        // Makes Speed1x, Speed2x and Speed3x with framerate 1, 2 and 3; spr_basic is the sprite
        // UIButton put on the button and spr_selected a second, distinct Blank sprite.
        for (int i = 1; i <= 3; i++)
        {
            Button speed = UIButton("Speed" + i + "x", ui);
            scr_speedbutton speedButton = speed.gameObject.AddComponent<scr_speedbutton>();
            speedButton.framerate = i;
            speedButton.img = speed.GetComponent<Image>();
            speedButton.spr_basic = speedButton.img.sprite;
            speedButton.spr_selected = Blank();
            speed.onClick.AddListener(speedButton.clickBtn);
        }

        Button research = UIButton("ResearchButton", ui);
        scr_researchButton researchButton = research.gameObject.AddComponent<scr_researchButton>();
        researchButton.controller = controller;
        researchButton.parent_image = research.GetComponent<Image>();
        researchButton.spr_base = researchButton.parent_image.sprite;
        researchButton.spr_ready = Blank();
        researchButton.textObj = Text("ResearchReady", research.transform, "Research ready!").gameObject;
        research.onClick.AddListener(researchButton.ClickButton);

        Button restart = UIButton("RestartButton", ui);
        restart.gameObject.AddComponent<scr_restartFun>().controller = controller;
        restart.onClick.AddListener(restart.GetComponent<scr_restartFun>().ClickButton);
        scr_restartbuttonController restartLook = restart.gameObject.AddComponent<scr_restartbuttonController>();
        restartLook.newBtn = restart;
        restartLook.newImage = restart.GetComponent<Image>();

        // The tooltip finds its children in Awake, so they come first
        GameObject tooltip = UI("Tooltip", ui);
        UI("ToolTipBackground", tooltip.transform);
        Text("tooltip_Text", tooltip.transform, "");
        // The canvas RectTransform reaches scr_tooltip by reflection once the component exists.
        Set(tooltip.AddComponent<scr_tooltip>(), "CanvasRectTransform", ui);

        // The selected structure
        GameObject towerStats = UI("TowerStats", ui);
        Set(towerStats.AddComponent<scr_ui_towerstats>(), "m_Object", Text("TowerStatsText", towerStats.transform, ""));
        GameObject statusBackground = UI("StatusBackground", ui);
        scr_ui_backgroundHandler statusHandler = statusBackground.AddComponent<scr_ui_backgroundHandler>();
        statusHandler.stat1 = Text("StatDamage", statusBackground.transform, "Damage").gameObject;
        statusHandler.stat2 = Text("StatRange", statusBackground.transform, "Range").gameObject;
        statusHandler.stat3 = Text("StatSpeed", statusBackground.transform, "Attack speed").gameObject;
        statusHandler.stat4 = Text("StatPierce", statusBackground.transform, "Armor pierce").gameObject;
        statusHandler.parent = statusBackground;
        GameObject statusIcon = Template("UI/StatusIcon", typeof(RectTransform));
        statusIcon.AddComponent<scrStatusObj>().icon = statusIcon.AddComponent<RawImage>();
        statusHandler.prefabStatus = statusIcon;
        // Writes slots 0 to 4 of game.towerGemSlots by index, so that array must already hold at
        // least five entries when Build runs; each slot's Image is also the inventory button's
        // spr.
        for (int i = 0; i < 5; i++)
        {
            GameObject slot = UI("TowerGemSlot", ui);
            slot.AddComponent<scr_towerInventoryButton>().spr = slot.AddComponent<Image>();
            game.towerGemSlots[i] = slot;
        }

        // The end of a game
        GameObject endScreen = UI("EndScreen", ui);
        scr_DefeatScreenController end = endScreen.AddComponent<scr_DefeatScreenController>();
        end.controller = controller;
        end.textVictory = Text("EndVictory", endScreen.transform, "");
        end.textWaveCount = Text("EndWave", endScreen.transform, "");
        end.textGoldEarned = Text("EndGold", endScreen.transform, "");
        end.textLumberEarned = Text("EndLumber", endScreen.transform, "");
        end.textResearch = Text("EndResearch", endScreen.transform, "");
        end.textGems = Text("EndGems", endScreen.transform, "");
        Button endGame = UIButton("EndGameButton", endScreen.transform);
        endGame.gameObject.AddComponent<scr_defeatScreenEndGame>().controller = game;
        endGame.onClick.AddListener(endGame.GetComponent<scr_defeatScreenEndGame>().ClickButton);
        // Deactivated only after its texts, button and listener are attached, so the whole end
        // screen starts hidden with its children in place.
        endScreen.SetActive(false);

        // UI prefabs
        GameObject waveIcon = Template("UI/WaveIcon", typeof(RectTransform));
        waveIcon.AddComponent<RawImage>();
        waveIcon.AddComponent<scr_waveInfo>();

        // The build effect template doubles as the build button's particle; it is a plain Template
        // with scr_sfxLumbermill and no ParticleSystem.
        GameObject buildEffect = Template("Map/BuildEffect");
        buildEffect.AddComponent<scr_sfxLumbermill>();
        // The build button template has a Lock child kept as lockImage, a Hotkey text in m_Object,
        // and clickButton as its click listener.
        GameObject buildButton = Template("UI/BuildButton", typeof(RectTransform));
        buildButton.AddComponent<Image>().sprite = Blank();
        Button build = buildButton.AddComponent<Button>();
        Class_ButtonBuild buildScript = buildButton.AddComponent<Class_ButtonBuild>();
        buildScript.parentobj = buildButton;
        buildScript.lockImage = UI("Lock", buildButton.transform);
        buildScript.particle = buildEffect;
        Set(buildScript, "m_Object", Text("Hotkey", buildButton.transform, ""));
        build.onClick.AddListener(buildScript.clickButton);
        buildButton.AddComponent<UIButton_Graphics>().object_Button = buildButton;

        GameObject option = Card<ClassButtonScience>("UI/ResearchOption", script => script.clickButton);
        GameObject card = Card<scr_ui_perk>("UI/PerkCard", script => script.clickButton);

        GameObject artefact = Template("UI/PerkArtefact", typeof(RectTransform));
        artefact.AddComponent<scr_perkArtefact>().perkImg = artefact.AddComponent<RawImage>();

        // The gem slot is a bare holder: its GemButton child carries the Image, Button and
        // scripts, and inventory.holder points back up at the slot.
        GameObject gemSlot = Template("UI/GemSlot", typeof(RectTransform));
        GameObject gemButton = UI("GemButton", gemSlot.transform);
        scr_inventory_button inventory = gemButton.AddComponent<scr_inventory_button>();
        inventory.holder = gemSlot;
        inventory.img = gemButton.AddComponent<Image>();
        inventory.spr_base = Blank();
        gemButton.AddComponent<Button>().onClick.AddListener(inventory.clickBtn);
        gemButton.AddComponent<scr_buttonInventory_graphic>().scriptHolder = gemButton;

        // The map's tiles
        GameObject rangeIndicator = Template("Map/RangeIndicator");
        // Tile ids in plan_type are Plan 0, Road 1, Rocky 2, Forest 3, Gold 4 and Water 5; only
        // Plan and Rocky go through Tile, and so only they get PlanScr, a renderer and a collider.
        game.prefabPlan = Tile("Map/Plan", 0, rangeIndicator);
        game.prefabRocky = Tile("Map/Rocky", 2, rangeIndicator);
        game.prefabRocky.GetComponent<PlanScr>().rocks = Part(game.prefabRocky, "Rocks", Vector3.zero);
        game.prefabRoad = Template("Map/Road");
        scr_planRoad road = game.prefabRoad.AddComponent<scr_planRoad>();
        road.plan_type = 1;
        // Four separate Rocks children fill road.rocks[0] to [3], so scr_planRoad's rocks array
        // must already have four slots.
        for (int i = 0; i < 4; i++)
        {
            road.rocks[i] = Part(game.prefabRoad, "Rocks", Vector3.zero);
        }
        game.prefabForest = Template("Map/Forest");
        game.prefabForest.AddComponent<class_plan>().plan_type = 3;
        game.prefabGold = Template("Map/Gold");
        game.prefabGold.AddComponent<class_plan>().plan_type = 4;
        game.prefabWater = Template("Map/Water");
        game.prefabWater.AddComponent<class_plan>().plan_type = 5;

        game.ui_layer = ui;
        game.prefabBuildButton = buildButton;
        game.prefabResearchOption = option;
        game.prefabPerkCard = card;
        game.prefabArtefact = artefact;
        game.towerStats = towerStats;
        game.statusBackground = statusBackground;
        game.endScreen = endScreen;

        spawner.wave_button = waveIcon;
        spawner.wave_text = Label<scr_textWave>("WaveText", ui).gameObject;
        spawner.ui_layer = ui;
        spawner.sky = sky;
        spawner.waveBar = waveBar;
        spawner.musicObj = music;
        spawner.lightning = new GameObject("Lightning");
        gems.prefabButton = gemSlot;
        gems.ui_layer = ui;
    }

    /// <summary>
    /// A clickable tile of the given id, with the looks PlanScr swaps and a collider to click.
    /// </summary>
    static GameObject Tile(string path, int type, GameObject rangeIndicator)
    {
        // Each tile template gets two new Materials; ogmat is the one put on the MeshRenderer, and
        // the collider spans 10 by 1 by 10.
        GameObject tile = Template(path);
        PlanScr plan = tile.AddComponent<PlanScr>();
        plan.plan_type = type;
        plan.ogmat = new Material();
        plan.mousemat = new Material();
        plan.rangeIndicator = rangeIndicator;
        tile.AddComponent<MeshRenderer>().material = plan.ogmat;
        tile.AddComponent<Collider>().size = new Vector3(10, 1, 10);
        return tile;
    }

    /// <summary>
    /// A research option or a perk card: an icon, a title and a description, and a click.
    /// </summary>
    static GameObject Card<T>(string path, System.Func<T, UnityAction> click) where T : MonoBehaviour
    {
        GameObject card = Template(path, typeof(RectTransform));
        card.AddComponent<Image>();
        T script = card.AddComponent<T>();
        GameObject icon = UI("Icon", card.transform);
        icon.AddComponent<Image>();
        Set(script, "icon_object", icon);
        Set(script, "txt_title", Text("Title", card.transform, ""));
        Set(script, "txt_tooltip", Text("Description", card.transform, ""));
        // click is called once with the new script, e.g. script => script.clickButton yields that
        // instance's handler, which becomes the card's only click listener.
        card.AddComponent<Button>().onClick.AddListener(click(script));
        return card;
    }

    static GameObject UI(string name, Transform parent)
    {
        GameObject element = new GameObject(name, typeof(RectTransform));
        if (parent != null)
        {
            element.transform.SetParent(parent);
        }
        return element;
    }

    static TextMeshProUGUI Text(string name, Transform parent, string text)
    {
        TextMeshProUGUI label = UI(name, parent).AddComponent<TextMeshProUGUI>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// A text driven by a script that writes into its m_Object.
    /// </summary>
    static T Label<T>(string name, Transform parent) where T : MonoBehaviour
    {
        // The script is added beside its text and receives that text through m_Object, so T must
        // declare or inherit a field of that name, or Set throws.
        TextMeshProUGUI label = Text(name, parent, "");
        T script = label.gameObject.AddComponent<T>();
        Set(script, "m_Object", label);
        return script;
    }

    static Button UIButton(string name, Transform parent)
    {
        // The Image with a Blank sprite is added before the Button, and callers read that sprite
        // back through GetComponent<Image>() as a button's base look.
        GameObject element = UI(name, parent);
        element.AddComponent<Image>().sprite = Blank();
        return element.AddComponent<Button>();
    }

    /// <summary>
    /// Art is not had here: a blank sprite stands in for it.
    /// </summary>
    static Sprite Blank()
    {
        // Each call makes a new 64 by 64 texture and a sprite covering all of it with a centred
        // pivot, so no two calls share a sprite.
        Texture2D texture = new Texture2D(64, 64);
        return Sprite.Create(texture, new Rect(0, 0, 64, 64), new Vector2(0.5f, 0.5f));
    }

    /// <summary>
    /// Sound is art too: a blank clip of one second stands in for each slot.
    /// </summary>
    static void Clips(AudioClip[] slots, string name)
    {
        for (int i = 0; i < slots.Length; i++)
        {
            // Each clip has 44100 samples, one channel, a frequency of 44100 and no streaming, and
            // is named after its slot, e.g. "sfx2" for slot 2.
            slots[i] = AudioClip.Create(name + i, 44100, 1, 44100, false);
        }
    }

    /// <summary>
    /// Sets a field as the engine's loader does, a [SerializeField] private one included.
    /// </summary>
    static void Set(object target, string field, object value)
    {
        // Starts at the runtime type and climbs BaseType, because GetField with NonPublic does not
        // return private fields declared on a base class.
        System.Type type = target.GetType();
        FieldInfo info = null;
        while (info == null && type != null)
        {
            info = type.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            type = type.BaseType;
        }
        // If no type in the chain declares the field, info is still null here and SetValue throws
        // a NullReferenceException.
        info.SetValue(target, value);
    }

    /// <summary>
    /// A template at a path of names under Resources, e.g. "sfx/buffDemo", where Resources.Load finds it.
    /// </summary>
    static GameObject Template(string path, params System.Type[] components)
    {
        // For "sfx/buffDemo", names is ["sfx", "buffDemo"]: the loop finds or makes an "sfx" child
        // under Resources, then the leaf "buffDemo" is made under it. Folders are reused through
        // Find, but the leaf is always new, so one path used twice gives two templates of the same
        // name.
        Transform parent = resources;
        string[] names = path.Split('/');
        for (int i = 0; i < names.Length - 1; i++)
        {
            Transform folder = parent.Find(names[i]);
            if (folder == null)
            {
                folder = new GameObject(names[i]).transform;
                folder.SetParent(parent);
            }
            parent = folder;
        }
        GameObject template = new GameObject(names[names.Length - 1], components);
        template.transform.SetParent(parent);
        return template;
    }

    /// <summary>
    /// A blank child, for parts that are only art (turrets, pipes, fire points, smoke).
    /// </summary>
    static GameObject Part(GameObject parent, string name, Vector3 localPosition)
    {
        GameObject part = new GameObject(name);
        part.transform.SetParent(parent.transform);
        part.transform.localPosition = localPosition;
        return part;
    }
}
