using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// One test a job, from the start through clicks, keys and frames.
/// </summary>
public class GameTests
{
    [Fact]
    public void GameStartsWithMapResourcesLivesAndEightPlannedWaves()
    {
        NewGame();
        Assert.Equal("40", Text("GoldText"));
        Assert.Equal("20", Text("LivesText"));
        Assert.Equal(1, game.GetTileID(10, 0));
        Assert.Equal(3, game.GetTileID(12, 1));
        Assert.Equal(-1, game.GetTileID(-1, 0));
        Assert.Equal(8, SpawnerController.pub_UIButtons.Count);
    }

    [Fact]
    public void WaveSpawnsWalksLeaksAndPaysBetweenWaves()
    {
        NewGame();
        Click("Speed3x");
        Click("NewWaveButton");
        Engine.Frames(2);
        Assert.NotEmpty(SpawnerController.pub_EnemyList);
        Assert.NotNull(Find("WaveBar"));
        Assert.Equal(7, SpawnerController.pub_UIButtons.Count);
        Vector3 start = SpawnerController.pub_EnemyList[0].transform.position;
        Engine.Frames(30);
        Assert.True(SpawnerController.pub_EnemyList[0].transform.position.z > start.z);
        for (int i = 0; i < 5000 && !spawner.can_spawn; i++) Engine.Frame();
        Assert.Equal(15, Gamecontroller.playerLives);
        Assert.Equal(60, Gamecontroller.playerGold);
        Assert.Contains("+20", Text("GoldText"));
    }

    [Fact]
    public void NewClusterAndPerksEveryEightWavesAndVictoryAtForty()
    {
        NewGame();
        Click("Speed3x");
        Gamecontroller.playerLives = 1000;
        for (int wave = 0; wave < 8; wave++) RunWave();
        Assert.Equal(8, SpawnerController.pub_UIButtons.Count);
        Assert.Equal(1, Gamecontroller.gameState);
        Assert.NotNull(Find("PerkCard(Clone)", 2));
        Click("PerkCard(Clone)");
        Engine.Frame();
        spawner.wave_level = 39;
        RunWave();
        Assert.True(Find("EndScreen").activeSelf);
        Assert.Equal("Victory!", Text("EndVictory"));
    }

    [Fact]
    public void BuildByButtonAndHotkeyPaysAndRefusesWhatCannotBePaid()
    {
        NewGame();
        Select(11, 1);
        Engine.Hover(Find("BuildButton(Clone)"));
        Assert.Contains("Archer Tower", Text("tooltip_Text"));
        Assert.False(Click("BuildButton(Clone)", 5)); // science: 40 lumber
        Click("BuildButton(Clone)", 0);
        Engine.Frame();
        Assert.NotNull(Tile(11, 1).GetComponent<PlanScr>().structure.GetComponent<scr_ArcherTower>());
        Assert.Equal(30, Gamecontroller.playerGold);
        Assert.Equal(2, Gamecontroller.playerFood);
        Assert.False(Gamecontroller.has_Selected);

        Select(11, 2);
        Engine.HoldKey(KeyCode.Alpha2, 2);
        Assert.NotNull(Tile(11, 2).GetComponent<PlanScr>().structure.GetComponent<scr_tower_shotgun>());
        Assert.Equal(10, Gamecontroller.playerGold);
        Assert.DoesNotContain(Tile(11, 2), game.availableTiles);

        Select(11, 3);
        Click("BuildButton(Clone)", 2); // mortar: 40 gold
        Assert.Null(Tile(11, 3).GetComponent<PlanScr>().structure);
        Engine.HoldKey(KeyCode.Escape);
        Assert.False(Gamecontroller.has_Selected);
    }

    [Fact]
    public void EveryTowerKindDamagesEnemies()
    {
        string[] towers = { "archerTower", "shotgun", "mortar", "tesla", "ancient", "tidal", "steam", "ganister", "iceVillage", "mushroom", "eyrie",
            "archerTower2", "archerTower3", "crossbowTower", "brilliant", "minotaur", "minotaurKing", "hydra", "queenHydra", "mortarTower2", "mortarTower3",
            "rocket", "arcaneTank", "teslaLv2", "teslaLv3", "workshop", "teslaLab", "pureTower", "prismaTower", "reflectiveTower", "rainbowTower",
            "tidalIndustry", "tidalDefender", "furnace", "blaster", "crystalGanister", "volcano", "iceTower2", "iceTower3", "mushroom2", "deathMushroom",
            "mushroomLab", "kombucha", "thunderNest" };
        List<string> harmless = new List<string>();
        foreach (string key in towers)
        {
            NewGame();
            GameObject tile = Tile(7, 7);
            GameObject tower = Object.Instantiate(Resources.Load("Structure/" + key) as GameObject, tile.transform.position, Quaternion.identity);
            tower.GetComponent<class_structure>().setGM(Gamecontroller.self);
            tower.GetComponent<class_structure>().setPlan(tile);
            tile.GetComponent<PlanScr>().structure = tower;
            Gamecontroller.listActiveTowers.Add(tower);
            Engine.Frame();
            // A wave of one skeleton, and a flyer beside it
            Engine.Click(Find("NewWaveButton"));
            spawner.SpawnLeft = 0;
            Object.Instantiate(Resources.Load("mob_ghast") as GameObject, new Vector3(100, 0, 0), Quaternion.identity);
            Engine.Frame();
            List<baseClass_mob> mobs = new List<baseClass_mob>();
            foreach (GameObject mob in SpawnerController.pub_EnemyList)
            {
                mobs.Add(mob.GetComponent<baseClass_mob>());
                mob.GetComponent<baseClass_mob>().hp = 100000;
                mob.GetComponent<baseClass_mob>().addStatus("slow", 100000);
            }
            Assert.Equal(2, mobs.Count);
            for (int i = 0; i < 3000 && mobs[0].hp == 100000 && mobs[1].hp == 100000; i++) Engine.Frame();
            if (mobs[0].hp == 100000 && mobs[1].hp == 100000) harmless.Add(key);
        }
        Assert.Empty(harmless);
    }
}
