using System.Collections.Generic;
using UnityEngine;

public class Gamecontroller : MonoBehaviour
{
    public static float timeModifier = 1f;
    public static int playerGold, playerLumber, playerFood, playerLives, playerResearch;
    public static float playerScience, research_cost;
    public static int goldEarned, lumberEarned, researchUnlocked;
    public static int goldUpdated, lumberUpdated, foodUpdated;
    public static int goldUpdateAmount, lumberUpdateAmount, foodUpdateAmount;
    public static int stat_farmBonus, stat_farmGold, stat_LumberIncome, stat_GPmineBonus, stat_poisonBonus, stat_rangeBonus, stat_apBonus, goldMineGold;
    public static float stat_farmScience, stat_mortarAsBonus, stat_hillBonusDmg, stat_alchScience, gemChanceEpic, gemChanceRare;
    public static List<GameObject> listActiveTowers = new List<GameObject>();
    public static List<GameObject> listAncient = new List<GameObject>();
    public static int gameState;
    public static int clickDelay;
    public static GameObject self;
    public static bool has_Selected;
    public static GameObject selected_tile;
    public static Vector3[] pathingArray;
    public static int[] pathingDirection;

    public GameObject[,] array_Tiles;
    public List<GameObject> availableTiles = new List<GameObject>();
    public List<GameObject> mushroomRoad = new List<GameObject>();
    public GameObject prefabPlan;

    public static void GainResource(int amount, string type) { }
    public static void GainScience(float amount) { }
    public float RequestScienceUpdate() { return 0; }
    public static void SetBuildCost(string key, string suffix, int value) { }
    public static void IncreaseBuildCost(string key, string suffix, int step) { }
    public static void WaveIncome() { }
    public void startNewWave() { }
    public void EndGameScreen(string result) { }
    public void youLose() { }
    public int GetTileID(int x, int y) { return -1; }
    public GameObject GetTileInstance(int x, int y) { return null; }
    public void ReplaceTile(int x, int y, GameObject prefab) { }
    public void Select_tile(GameObject tile, int mode) { }
    public void DeSelect_Tile() { }
    public void GenerateBuildButtons(List<string> keys) { }
    public void ui_ShowStats(GameObject structure) { }
    public void ui_ShowStatsCivil(GameObject structure) { }
    public void TowerInventory_UpdateKey(int slot, string gem) { }
    public void ClickScience(GameObject researchButton) { }
    public void ResearchStructure(string key) { }
    public void generatePerkButtons() { }
    public void perkCreateArtefact(string name) { }
    public void perkClearList() { }
    public void perkTileEffect(GameObject tile, int amount) { }
}
