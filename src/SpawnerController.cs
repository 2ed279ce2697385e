using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;






/// <summary>
/// Runs the waves: plans 8-wave clusters of enemy types, sizes and paces each wave, pays gold
/// between rounds and ends in victory at wave 40.
/// </summary>
public class SpawnerController : MonoBehaviour
{

	//--WAVE MANAGER--
	
	private bool WaveActive = false;
	public float SpawnLeft;
	public int wave_level = 0;

	public float WaveAmount = 4;
	private float SpawnDelay = 25;

	public bool can_spawn = false;
	private float spawnTimer;
	private int wave_income = 20;
	private float wave_currency = 50;

	//old
	public GameObject minion;
	public GameObject minion2;
	public GameObject minion3;

		/// <summary>
		/// Slots 1 to 8 hold the planned wave types; slot 0 is never filled.
		/// </summary>
		string[] cluster_mobs = new string[9];	//max cluster,wave allotment = 9
		string mobSpawn_id = null;
		private string baseColor = "#FFEBB6";
		private string nightColor = "#9D4B4C";



//----------------------
	System.Collections.Hashtable mobRooster = new System.Collections.Hashtable();
		public static List<GameObject> pub_EnemyList = new List<GameObject>();
		private static List<string> private_MobRoosterList = new List<string>();
		private static List<string> private_MobSpawn_list = new List<string>();
//-------------------------

	//waveinfo stuff
	public GameObject wave_button;
	public GameObject wave_text;
	public RectTransform ui_layer;
	int cluster_position = 0;

		public static List<GameObject> pub_UIButtons = new List<GameObject>();

	//resetting the sky to base color
	Color newColor;

	//thunder
	public GameObject lightning;


	//new sky info
	public Light sky;

	//waveBar
	public GameObject waveBar;

		//music
		public GameObject musicObj;



	/// <summary>
	/// The lists are static, so they outlive the scene and must be cleared when a game restarts.
	/// </summary>
	public void SpawnerReset()
	{
		pub_UIButtons.Clear();//remove all of the current buttons
		mobRooster.Clear();
			private_MobRoosterList.Clear();
			private_MobSpawn_list.Clear();
		
			pub_EnemyList.Clear();
	}

	public void NextWave()
	{
		Debug.Log("Starting Procedure for new Wave");
		WaveActive = true;
		wave_level += 1;


		can_spawn = false;

		//generate the mob for the wave
		cluster_position += 1;
		Debug.Log("Cluster Position:" + cluster_position.ToString());

		// cluster_position is raised first, so the first wave of a cluster reads slot 1.
		mobSpawn_id = cluster_mobs[cluster_position];
		Debug.Log("Mobspawnid = " + mobSpawn_id);

		// Throws if mobSpawn_id has no entry in the roster, such as the "Null" id from GetMobId.
		int temp_cost = (int)mobRooster[mobSpawn_id + "_cost"];


		// The wave budget divided by unit cost sets the count, e.g. 50 / 10 gives 5 skeletons; the
		// result is fractional, and spawning stops once it reaches zero or below.
		WaveAmount = wave_currency / temp_cost;
		SpawnLeft = WaveAmount;	//this is the number that tracks how many minions left in the wave
		// The budget grows by 12% plus 10 each wave, e.g. 50 becomes 66 and then 83.92.
		wave_currency *= 1.12f; //increase the spawn rate of next wave
		wave_currency += 10; //also add a flat increase
		// The gap between spawns, counted in scaled frames in Update.
		SpawnDelay = (int)mobRooster[mobSpawn_id + "_intensity"];



		//update the UI Wave Info
		foreach(GameObject individualButton in pub_UIButtons)
		{

			// Moves every upcoming-wave icon one slot left; the icon at level 0 then deletes
			// itself.
			individualButton.GetComponent<scr_waveInfo>().Updatepos(1);

		}


		waveBar.GetComponent<scr_waveBar>().UpdateValues(WaveAmount, SpawnLeft);

		wave_text.GetComponent<scr_textWave>().textUpdate(wave_level);



		//update the sky
		ColorUtility.TryParseHtmlString(nightColor, out newColor);
		sky.color = newColor;

		//reset spawntimer
		spawnTimer = SpawnDelay;



		//start the new wave
		gameObject.GetComponent<Gamecontroller>().startNewWave();
		musicToggle(0.6f);

	}


	private void CreateButton(int btn_level, string btn_tooltip, string btn_image)

	{
		//create ui button


		GameObject button = Instantiate(wave_button, ui_layer);
		button.GetComponent<scr_waveInfo>().create(btn_level, btn_tooltip, btn_image);
		pub_UIButtons.Add(button);
	}

	//picks the enemy id for a level
	private string GetMobId(int temp_level)
	{
		// Gathers the roster entries valid for this level, then picks one at random; it returns
		// "Null" when none are valid.
		private_MobSpawn_list.Clear(); //resets the list, to be filled up with a new list of valid ID's

		foreach (string valid_mob in private_MobRoosterList)
		{

			//max and min are for stuffs
			string wave_hashmax = valid_mob + "_maxLvl";
			string wave_hashmin = valid_mob + "_minLvl";

			//pull the minLvl maxLvl 
			int min_lvl = (int)mobRooster[wave_hashmin];
			int max_lvl = (int)mobRooster[wave_hashmax];

			// Lower bound uses the planned level, while the upper bound compares against the
			// current wave_level.
			if (min_lvl <= temp_level && max_lvl > wave_level)
			{
				private_MobSpawn_list.Add(valid_mob);
			}


		}

		int local_max = private_MobSpawn_list.Count;

		Debug.Log(local_max);
		string mob_id = "Null";

			if (local_max != 0)
			{
				mob_id = private_MobSpawn_list[UnityEngine.Random.Range(0, local_max)];
			}
		
			


		return (mob_id); //retuurns the proper id



	}


	private void spawn_enemy(string prefab_string)
	{
		string prefab_hash = prefab_string + "_prefab"; //basically adds prefab to the end of the prefab_string
		// Loads the prefab by the stored resource name and spawns it at x 97 to 102.
		Instantiate((GameObject)Resources.Load(mobRooster[prefab_hash].ToString(), typeof(GameObject)), new Vector3(97 + Random.Range(0, 6), 0, 0), Quaternion.identity);
	}

	void Update()
	{
		if (WaveActive == false)
		{
			//no enemies left in wave, generate a new one
			if (can_spawn == false & pub_EnemyList.Count == 0)
			{
				
				//allows the spawner to start spawning now that the minions are cleared
				can_spawn = true;

				//incomes on the first round are skipped
				if (wave_level != 0)
				{
					//unskys the sky
					ColorUtility.TryParseHtmlString(baseColor, out newColor);
					sky.color = newColor;

					//wave survived income
					Gamecontroller.GainResource(wave_income, "gold");
					// Round pay grows by 4 each wave, by 9 after wave 10 and by 14 after wave 30.
					wave_income += 4;
					if (wave_level > 10){ wave_income += 5;}
					if (wave_level > 30) { wave_income += 5;}

					//add a sound effect for gold gain
					if (Gamecontroller.playerLives > 0)
					{
						gameObject.GetComponent<scr_AudioMaster>().sfx_PlayButton(3 + UnityEngine.Random.Range(0, 3));
					}
				}

				//lighten music first
				musicToggle(0.05f);

				//run wave end income, goldmine and summonrock, scavengeCamp
				Gamecontroller.WaveIncome();

				// Slot 8 is the last planned wave, so a new cluster of 8 is planned from the
				// current level.
				if (cluster_position == 8)
				{
					//gererate a new cluster, if at the end of the cluster
					GenerateCluster();
					Gamecontroller.goldMineGold += 1;//increases the gold gained per round for goldmine by 1 every 8 rounds

					//generate the free perk artefacts, but not on the final boss round
					if (wave_level != 40)
					{
						gameObject.GetComponent<Gamecontroller>().generatePerkButtons();
					}

				}

				//victory condition
				if (wave_level == 40)
				{
					gameObject.GetComponent<Gamecontroller>().EndGameScreen("victory");
				}


			}


		}
		else
		{
			// Counts frames scaled by the game speed; at a modifier of 1 and a delay of 25, one
			// enemy spawns every 25 frames.
			spawnTimer += 1 * Gamecontroller.timeModifier;
			if (spawnTimer >= SpawnDelay)
			{
				spawnTimer = 0;
				SpawnLeft -= 1;
				spawn_enemy(mobSpawn_id);
				waveBar.GetComponent<scr_waveBar>().UpdateValues(WaveAmount, SpawnLeft);

				if (SpawnLeft <= 0)
				{
					waveBar.GetComponent<scr_waveBar>().TurnOff();
					WaveActive = false;
					

				}


			}
			

		}


	}

	

	
	/// <summary>
	/// Stores each field under "name_field" keys; Hashtable.Add throws on a duplicate mob name.
	/// </summary>
	private void addMobRooster(List<string> mob_list, System.Collections.Hashtable Rooster, string mob_name, string mob_keywords, string mob_armor, string mob_prefab, int mob_cost, int mob_minlvl, int mob_maxlvl, string mob_icon, int intensity)
	{
		//instead of typing in every mob we need, we make one function to do it all
		mob_list.Add(mob_name);
		Rooster.Add(mob_name + "_name", mob_name);
		Rooster.Add(mob_name + "_cost", mob_cost);
		Rooster.Add(mob_name + "_keywords", mob_keywords);
		Rooster.Add(mob_name + "_armor", mob_armor);
		Rooster.Add(mob_name + "_prefab", mob_prefab);
		Rooster.Add(mob_name + "_minLvl", mob_minlvl);
		Rooster.Add(mob_name + "_maxLvl", mob_maxlvl);
		Rooster.Add(mob_name + "_icon", mob_icon);
		Rooster.Add(mob_name + "_intensity", intensity);


	}






	//does all of the pretty stuffs
    void GenerateCluster()
    {
		
		// Plans waves wave_level+1 through wave_level+8, with icons at slots 1 to 8.
		for (int i = 0; i != 8; ++i)
		{

			cluster_mobs[i + 1] = GetMobId(wave_level + i + 1);	//local level relative to the current cluster position
			Debug.Log("Added to cluster: " + cluster_mobs[i + 1]);

			//generate the button to list enemies on the ui
			CreateButton(i+1, GenerateWaveTooltip(cluster_mobs[i + 1]), GenerateWaveIcon(cluster_mobs[i + 1]));

		}
		cluster_position = 0;	//reset cluster position to generate new information

	}


	private void musicToggle(float volume)
	{
		musicObj.GetComponent<scr_musicObj>().musicVolume(volume);
	}

	void Start()
	{
		//indev
		musicObj.GetComponent<scr_musicObj>().music_PlayButton(1);

		

		// Arguments: name, keywords, armor text, prefab resource, cost per unit, min level, max
		// level, icon, spawn delay.
		addMobRooster(private_MobRoosterList, mobRooster, "Skeleton", "Ground", "0", "Skeleton", 10, 0, 8, "wave_icons/icon_enemy_skeleton", 25);
		addMobRooster(private_MobRoosterList, mobRooster, "Wombat", TagText("fly",0), "0", "mob_wombat", 40, 5, 16, "wave_icons/icon_wombat", 35);
		addMobRooster(private_MobRoosterList, mobRooster, "Skeleton_Elite", "Ground, " + TagText("elite", 0), "2", "SkellyV2", 70, 4, 16, "wave_icons/icon_enemyskel_elite", 25);
		addMobRooster(private_MobRoosterList, mobRooster, "Footmen", "Ground, " + TagText("fast",0), "0", "Prefab_Enemy_Dog", 20, 2, 12, "wave_icons/icon_enemy_footie", 25);
		addMobRooster(private_MobRoosterList, mobRooster, "Spectre", "Ground, " + TagText("etheral", 0), "?", "SkellyV3", 35, 12, 24, "wave_icons/icon_enemy_spectral", 25);
		addMobRooster(private_MobRoosterList, mobRooster, "Slime", "Ground, " + TagText("fast", 1) + TagText("airres", 0), "0", "mob_slime", 33, 8, 18, "wave_icons/icon_enemy_slime", 25);
		addMobRooster(private_MobRoosterList, mobRooster, "Troll", "Ground, " + TagText("airvul", 1) 
			+ TagText("waterres", 1) + TagText("regen", 1) + 
			TagText("elite", 0), "0", "mob_blueTroll", 200, 17, 24, "wave_icons/icon_troll", 100);
		addMobRooster(private_MobRoosterList, mobRooster, "Spiked Slime", "Ground, " + TagText("airres", 0), "3", "mob_spikedslime", 45, 10, 24, "wave_icons/icon_enemy_spikedSlime", 35);
		addMobRooster(private_MobRoosterList, mobRooster, "Mother Slime", "Ground, " +TagText("fast", 1) + TagText("airres", 1) + TagText("elite", 0), "0", "mob_momSlime", 175, 15, 32, "wave_icons/icon_motherslime", 70);
		addMobRooster(private_MobRoosterList, mobRooster, "Sand Golem", "Ground, " + TagText("fast", 1) + TagText("fireres", 1) + TagText("watervul", 0), "2", "mob_sandGolem", 75, 16, 24, "wave_icons/icon_enemy_sandling", 25);
		addMobRooster(private_MobRoosterList, mobRooster, "Green Golem", "Ground, " + TagText("firevul", 1) + TagText("earthres", 0), "5", "mob_golemGreen", 100, 20, 30, "wave_icons/icon_enemy_greenling", 30);
		addMobRooster(private_MobRoosterList, mobRooster, "Droid", "Ground, " + TagText("airvul",1) + TagText("fireres", 0), "0", "mob_droid", 60, 12, 24, "wave_icons/icon_enemy_droid", 30);
		addMobRooster(private_MobRoosterList, mobRooster, "Red Droid", "Ground, " + TagText("airvul", 1) + TagText("earthres", 0), "1", "mob_reddroid", 180, 17, 32, "wave_icons/icon_droidred", 25);
		addMobRooster(private_MobRoosterList, mobRooster, "Exalted Slime", "Ground, " + TagText("airres", 1) + TagText("earthres", 0), "10", "mob_exalted", 450, 24, 32, "wave_icons/icon_enemyExalted", 35);
		addMobRooster(private_MobRoosterList, mobRooster, "Sentinent Plant", "Ground, " + TagText("regen", 1) + TagText("earthres", 1) + TagText("firevul", 0), "0", "mob_plant", 25, 2, 8, "wave_icons/enemyGrass", 30);
		addMobRooster(private_MobRoosterList, mobRooster, "Ghast", TagText("fly", 1) + TagText("earthvul", 1) + TagText("fireres", 0), "2","mob_ghast", 130, 17, 32, "wave_icons/icon_ghast", 35);
		addMobRooster(private_MobRoosterList, mobRooster, "Impi", "Ground, " + TagText("fireres",1) +TagText("watervul",1), "0", "mob_impi", 14, 2, 8, "wave_icons/icon_impi", 25);
		addMobRooster(private_MobRoosterList, mobRooster, "Implord", "Ground, " + TagText("elite",1) + TagText("fireres", 1) + TagText("watervul", 1), "4", "mob_implord", 150, 9, 16, "wave_icons/icon_implord", 25);
		addMobRooster(private_MobRoosterList, mobRooster, "Zeppelin", TagText("fly", 1) + TagText("elite", 0), "2", "mob_zeppelin", 120, 9, 16, "wave_icons/icon_zeppelin", 150);
		addMobRooster(private_MobRoosterList, mobRooster, "Ram", "Ground, " + TagText("elite",1) + TagText("firevul", 1) + TagText("earthres", 1) + TagText("airim", 0), "15", "mob_ram", 200, 17, 26, "wave_icons/icon_ram", 140);
		addMobRooster(private_MobRoosterList, mobRooster, "Frosti", "Ground, " + TagText("waterres", 1) + TagText("earthvul", 1), "0", "mob_frosti", 14, 2, 8, "wave_icons/icon_frosti", 25);
		addMobRooster(private_MobRoosterList, mobRooster, "Fortified Ram", "Ground, " + TagText("elite",1) + TagText("firevul", 1) + TagText("earthres", 1) + TagText("airim", 0), "20", "mob_fortifiedRam", 400, 25, 32, "wave_icons/icon_fortRam", 140);

		addMobRooster(private_MobRoosterList, mobRooster, "Doomblimp", TagText("fly", 1) + TagText("elite", 1) + TagText("fireres", 1) + TagText("watervul", 0), "10", "mob_doomZep", 700, 33, 40, "wave_icons/icon_doom", 150);
		addMobRooster(private_MobRoosterList, mobRooster, "Shadow Imp", "Ground, " + TagText("airvul", 1) + TagText("fireres", 1) + TagText("waterres", 0), "2", "mob_shadow", 400, 33, 40, "wave_icons/icon_shadow", 25);
		addMobRooster(private_MobRoosterList, mobRooster, "Dark Plant", "Ground, " + TagText("regen", 1) + TagText("waterres", 1) + TagText("firevul", 0), "0", "mobDarkGrass", 550, 33, 90, "wave_icons/enemyDarkGrass", 30);
		addMobRooster(private_MobRoosterList, mobRooster, "Infernal Ram", "Ground, " + TagText("elite", 1) + TagText("watervul", 1) + TagText("fireres", 1) + TagText("airres", 0), "22", "mobInfernalRam", 1000, 33, 999, "wave_icons/iconInfernalRam", 130);

		//generate the first cluster
		GenerateCluster();

	}

	

	





	//--------------------------------
	//----Misc, icons     -------------------
	//--------------------------------

	//function that provides the tooltip for enemy types
	private string TagText(string keyword, int coma)
    {
		string output = null;

		//enum style
		if (keyword == "ground"){ output = "Ground"; }
		if (keyword == "fly") { output = "<color=#A0F000>Flyer</color>"; }

		//air stuff
		if (keyword == "airres") { output = "<color=#4affcc>Air Resistant</color>"; }
		if (keyword == "airim") { output = "<color=#4affcc>Air Immune</color>"; }
		if (keyword == "airvul") { output = "<color=#4affcc>Weak to Air</color>"; }

		//orange stuff
		if (keyword == "fireres") { output = "<color=#fc6914>Fire Resistant</color>"; }
		if (keyword == "firevul") { output = "<color=#fc6914>Weak to Fire</color>"; }

		//blue stuff
		if (keyword == "waterres") { output = "<color=#308aff>Water Resistant</color>"; }
		if (keyword == "watervul") { output = "<color=#308aff>Weak to Water</color>"; }

		//green stuff
		if (keyword == "earthres") { output = "<color=#00b82e>Earth Resistant</color>"; }
		if (keyword == "earthvul") { output = "<color=#00b82e>Weak to Earth</color>"; }


		//misc traits
		if (keyword == "fast") { output = "<color=#f0fc00>Fast</color>"; }
		if (keyword == "etheral") { output = "<color=#851efa>Etheral</color>"; }
		if (keyword == "elite") { output = "<color=#fa3ece>Elite</color>"; }
		if (keyword == "regen") { output = "<color=#ddfaa7>Regeneration</color>"; }

		// A coma value of 1 appends ", " for chaining; unknown keywords still yield only the
		// separator or null.
		if (coma == 1)
		{
			output += ", ";
		}

		return (output);

    }




	private string GenerateWaveTooltip(string hash_id)
	{
		//generate the text for the tool tip
		string mob_name = "<color=red>" + (string)mobRooster[hash_id + "_name"] + "</color>";
		string mob_extraInfo = "\n<color=yellow>Armor:</color> ";
		string mob_armor = (string)mobRooster[hash_id + "_armor"];
		string mob_keywords = "\n" + (string)mobRooster[hash_id + "_keywords"];

		return (mob_name + mob_extraInfo + mob_armor + mob_keywords);

	}

	private string GenerateWaveIcon(string hash_id)
    {
		string output = "";
		output += "";
		output += (string)mobRooster[hash_id + "_icon"];
		return (output);
    }

}
