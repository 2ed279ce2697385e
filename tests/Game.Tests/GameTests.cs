/*
 * Drives the game from a fresh start through clicks, hovers, held keys and stepped frames. It then
 * checks the results in the shown texts, in static fields of Gamecontroller and SpawnerController,
 * and in the structures left on tiles. Every test calls NewGame before it drives the game.
 * NewGame, Click, Select, Find, Text, Tile, Rich and RunWave come in through the static import of
 * Play, while Engine steps frames and delivers input. Select with a third number leaves a
 * structure on the tile, the number matching a build button index, as the later archer and mill
 * checks show.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// One test for each thing the game does, from the start through clicks, keys and frames.
/// </summary>
public class GameTests
{
    [Fact]
    public void GameStartsWithMapResourcesLivesAndEightPlannedWaves()
    {
        NewGame();
        Assert.Equal("20", Text("GoldText"));
        Assert.Equal("20", Text("LivesText"));
        Assert.Equal(1, game.GetTileID(10, 0));
        Assert.Equal(3, game.GetTileID(12, 1));
        // A coordinate off the map gives -1 instead of throwing.
        Assert.Equal(-1, game.GetTileID(-1, 0));
        // pub_UIButtons holds one entry per planned wave: eight at the start, and seven once a
        // wave has been called, as the next test checks.
        Assert.Equal(8, SpawnerController.pub_UIButtons.Count);
    }

    [Fact]
    public void WaveSpawnsWalksLeaksAndPaysBetweenWaves()
    {
        NewGame();
        // Triple speed cuts the number of frames each wave needs.
        Click("Speed3x");
        Click("NewWaveButton");
        // Two frames after the click are enough for the first enemy to exist.
        Engine.Frames(2);
        Assert.NotEmpty(SpawnerController.pub_EnemyList);
        Assert.NotNull(Find("WaveBar"));
        Assert.Equal(7, SpawnerController.pub_UIButtons.Count);
        Vector3 start = SpawnerController.pub_EnemyList[0].transform.position;
        Engine.Frames(30);
        // With no towers built, the first enemy must have moved forward along z within 30 frames.
        Assert.True(SpawnerController.pub_EnemyList[0].transform.position.z > start.z);
        // This waits until the spawner may spawn again, meaning the wave is over; the 5000-frame
        // cap keeps a wave that never ends from hanging the test.
        for (int i = 0; i < 5000 && !spawner.can_spawn; i++) Engine.Frame();
        // With nothing built, leaks cost 5 of the 20 starting lives. The 20 starting gold plus 20
        // paid between waves gives 40, and that pay shows as "+20" in the gold text.
        Assert.Equal(15, Gamecontroller.playerLives);
        Assert.Equal(40, Gamecontroller.playerGold);
        Assert.Contains("+20", Text("GoldText"));
    }

    [Fact]
    public void NewClusterAndPerksEveryEightWavesAndVictoryAtForty()
    {
        NewGame();
        Click("Speed3x");
        // A thousand lives keep eight undefended waves from ending the run.
        Gamecontroller.playerLives = 1000;
        for (int wave = 0; wave < 8; wave++) RunWave();
        // After eight waves the count is back to eight, so a new cluster of waves has been
        // planned.
        Assert.Equal(8, SpawnerController.pub_UIButtons.Count);
        // gameState 1 holds while the perk cards are on screen.
        Assert.Equal(1, Gamecontroller.gameState);
        Assert.NotNull(Find("PerkCard(Clone)", 2));
        Click("PerkCard(Clone)");
        Engine.Frame();
        // Setting the level to 39 lets one more wave reach the fortieth, which ends the run in
        // victory.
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
        // Click returns false when the button's cost cannot be paid.
        Assert.False(Click("BuildButton(Clone)", 5)); // science: 40 lumber
        Click("BuildButton(Clone)", 0);
        Engine.Frame();
        Assert.NotNull(Tile(11, 1).GetComponent<PlanScr>().structure.GetComponent<scr_ArcherTower>());
        // The first archer tower takes 10 of the 20 starting gold, and building clears the
        // selection.
        Assert.Equal(10, Gamecontroller.playerGold);
        Assert.Equal(2, Gamecontroller.playerFood);
        Assert.False(Gamecontroller.has_Selected);

        Select(11, 2);
        // Holding the first hotkey for two frames builds the same tower as button 0. That spends
        // the last 10 gold and takes the tile out of the free ones.
        Engine.HoldKey(KeyCode.Alpha1, 2);
        Assert.NotNull(Tile(11, 2).GetComponent<PlanScr>().structure.GetComponent<scr_ArcherTower>());
        Assert.Equal(0, Gamecontroller.playerGold);
        Assert.DoesNotContain(Tile(11, 2), game.availableTiles);

        Select(11, 3);
        // With 0 gold left, a 20-gold shotgun is refused and the tile stays empty.
        Click("BuildButton(Clone)", 1); // shotgun: 20 gold
        Assert.Null(Tile(11, 3).GetComponent<PlanScr>().structure);
        // Escape drops the selection even when nothing was built.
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
            // The tower is placed directly and wired up by hand (controller, plan tile, structure,
            // active list), so no cost or build menu is involved.
            GameObject tower = Object.Instantiate(Resources.Load("Structure/" + key) as GameObject, tile.transform.position, Quaternion.identity);
            tower.GetComponent<class_structure>().setGM(Gamecontroller.self);
            tower.GetComponent<class_structure>().setPlan(tile);
            tile.GetComponent<PlanScr>().structure = tower;
            Gamecontroller.listActiveTowers.Add(tower);
            Engine.Frame();
            // A wave of one skeleton, and a flyer beside it
            Engine.Click(Find("NewWaveButton"));
            spawner.SpawnLeft = 0;
            // The ghast is instantiated directly, yet it joins pub_EnemyList, which the count of 2
            // below relies on.
            Object.Instantiate(Resources.Load("mob_ghast") as GameObject, new Vector3(100, 0, 0), Quaternion.identity);
            Engine.Frame();
            List<baseClass_mob> mobs = new List<baseClass_mob>();
            foreach (GameObject mob in SpawnerController.pub_EnemyList)
            {
                mobs.Add(mob.GetComponent<baseClass_mob>());
                // Huge hp keeps either mob from dying, and a long slow keeps it from walking away.
                // The first drop in hp then proves the tower did damage.
                mob.GetComponent<baseClass_mob>().hp = 100000;
                mob.GetComponent<baseClass_mob>().addStatus("slow", 100000);
            }
            Assert.Equal(2, mobs.Count);
            // The loop stops as soon as either mob is hit, or after 3000 frames.
            for (int i = 0; i < 3000 && mobs[0].hp == 100000 && mobs[1].hp == 100000; i++) Engine.Frame();
            // Collecting keys instead of failing at once makes one run name every tower that did
            // no damage.
            if (mobs[0].hp == 100000 && mobs[1].hp == 100000) harmless.Add(key);
        }
        Assert.Empty(harmless);
    }

    [Fact]
    public void SelectedTowerShowsRangeStatsAndUpgradesKeepingGemsAndAncientPower()
    {
        NewGame();
        Rich();
        GameObject archer = Select(11, 6, 0); // a hill
        Select(11, 6);
        // The range indicator is scaled to the tower's range, 40 on this hill.
        Assert.Equal(40f, Find("RangeIndicator(Clone)").transform.localScale.x);
        Assert.Contains("Range: 40", Text("TowerStatsText"));
        Assert.NotNull(Find("StatusIcon(Clone)"));
        Assert.NotNull(Find("TowerGemSlot", 1));
        Assert.Null(Find("TowerGemSlot", 2));
        Assert.NotNull(Find("BuildButton(Clone)", 1));
        Assert.Null(Find("BuildButton(Clone)", 2));
        // The Ruby goes on before the upgrade so that the check below can see it carried over.
        archer.GetComponent<class_parentTower>().equipGem("Ruby");
        Click("BuildButton(Clone)", 1);
        Engine.Frame();
        GameObject crossbow = Tile(11, 6).GetComponent<PlanScr>().structure;
        Assert.NotNull(crossbow.GetComponent<scr_crossbowTower>());
        Assert.Equal("Ruby", crossbow.GetComponent<class_parentTower>().gemSlot[0]);
        Assert.Equal(9, crossbow.GetComponent<class_parentTower>().stat_armorPierce);
        // The replaced archer reads as null after the frame, because a destroyed object compares
        // equal to null.
        Assert.True(archer == null);
        Assert.DoesNotContain(archer, Gamecontroller.listActiveTowers);
        Assert.Null(Find("RangeIndicator(Clone)"));

        Select(12, 6);
        // This adds the ancient as button 6, which is clicked only after six frames.
        game.GenerateBuildButtons(new List<string> { "ancient" });
        Engine.Frames(6);
        Click("BuildButton(Clone)", 6);
        Engine.Frame();
        // Two income calls raise the ancient's power to 2, and the upgraded pure tower must keep
        // it.
        Gamecontroller.WaveIncome();
        Gamecontroller.WaveIncome();
        Select(12, 6);
        Click("BuildButton(Clone)", 0);
        Engine.Frame();
        class_ancient pure = Tile(12, 6).GetComponent<PlanScr>().structure.GetComponent<scr_puretower>();
        Assert.Equal(2, pure.GetPower());
        Assert.Contains(pure.gameObject, Gamecontroller.listAncient);
        // The upgrade replaces the old ancient in listAncient instead of adding a second entry.
        Assert.Single(Gamecontroller.listAncient);
    }

    [Fact]
    public void RoundHooksPayMillsLabsAndMines()
    {
        NewGame();
        Rich();
        Select(11, 1, 3); // a mill beside two forest tiles
        Assert.Equal(5010, Gamecontroller.playerLumber);
        // Tile (12,1) read 3 at the start and reads 0 after the mill; it also joins the free
        // tiles.
        Assert.Equal(0, game.GetTileID(12, 1));
        Assert.Contains(Tile(12, 1), game.availableTiles);
        Select(9, 1, 3);
        Select(9, 2, 3);
        // Button 5 is the science building, as in the build test.
        Select(11, 3, 5);
        Select(7, 2);
        game.GenerateBuildButtons(new List<string> { "mine" }); // unlocked by three mills
        Engine.Frames(6);
        Click("BuildButton(Clone)", 6);
        Engine.Frame();
        Assert.NotNull(Tile(7, 2).GetComponent<PlanScr>().structure.GetComponent<scr_mine>());
        Select(11, 4, 4);
        Select(11, 5);
        Engine.Hover(Find("BuildButton(Clone)", 4));
        Assert.Contains("Lumber: 18", Text("tooltip_Text")); // each farm raises the next one's cost
        Engine.HoldKey(KeyCode.Escape);
        int gold = Gamecontroller.playerGold;
        int lumber = Gamecontroller.playerLumber;
        Click("Speed3x");
        RunWave();
        // One wave pays 9 lumber, 4 science and 8 gem points. Gold rises by the usual 20
        // between-wave pay plus 2 more.
        Assert.Equal(lumber + 9, Gamecontroller.playerLumber);
        Assert.Equal(4f, Gamecontroller.playerScience);
        Assert.Equal(gold + 20 + 2, Gamecontroller.playerGold);
        Assert.Equal(8f, Gamecontroller.self.GetComponent<dataBaseGems>().gemPoints);

        Select(9, 3); // a mushroom farm with five road tiles in range
        game.GenerateBuildButtons(new List<string> { "mushroom" });
        Engine.Frames(6);
        Click("BuildButton(Clone)", 6);
        scr_mushroomFarm farm = Tile(9, 3).GetComponent<PlanScr>().structure.GetComponent<scr_mushroomFarm>();
        for (int wave = 0; wave < 2; wave++)
        {
            Click("NewWaveButton");
            // Each new wave starts with three mushrooms, the second one too, so the list does not
            // keep growing.
            Assert.Equal(3, farm.mushroomList.Count);
            RunWave();
        }
    }

    [Fact]
    public void ResearchPointOffersStructuresAndThePickJoinsTheBuildMenu()
    {
        NewGame();
        Click("ResearchButton");
        // With no research points, the button opens no options.
        Assert.Null(Find("ResearchOption(Clone)"));
        Gamecontroller.GainScience(12f + 20f);
        // 32 science turns into exactly two research points with none left over.
        Assert.Equal(2, Gamecontroller.playerResearch);
        Assert.Equal(0f, Gamecontroller.playerScience);
        Engine.Frames(25);
        Click("ResearchButton");
        Assert.NotNull(Find("ResearchOption(Clone)", 2));
        // The first option's key is kept, so it can be matched to the new build button later.
        string key = Find("ResearchOption(Clone)").GetComponent<ClassButtonScience>().towerkey;
        Click("ResearchOption(Clone)");
        Engine.Frame();
        Assert.Null(Find("ResearchOption(Clone)"));
        Assert.Equal(1, Gamecontroller.playerResearch);
        Assert.Equal(1, Gamecontroller.researchUnlocked);
        // Picking an option spends one point and switches the research button off.
        Assert.False(Find("ResearchButton").GetComponent<scr_researchButton>().Science_Active);
        Engine.Frames(3); // the click's delay
        Select(11, 1);
        // The picked structure shows up as build button 6, after the usual six.
        Assert.Equal(key, Find("BuildButton(Clone)", 6).GetComponent<Class_ButtonBuild>().prefab_build.name);
    }

    [Fact]
    public void GemPointsGiveAGemThatEquipsOnTheSelectedTower()
    {
        NewGame();
        dataBaseGems gems = Gamecontroller.self.GetComponent<dataBaseGems>();
        gems.GainGemPoints(17);
        // 17 points earn a gem, leave 2, and raise the next threshold to 18.
        Assert.Equal(2f, gems.gemPoints);
        Assert.Equal(18f, gems.gemPointMax);
        scr_inventory_button slot = Find("GemButton").GetComponent<scr_inventory_button>();
        string gem = slot.key;
        Assert.NotEqual("none", gem);
        GameObject archer = Select(11, 1, 0);
        // Building cleared the selection, so this click keeps the gem in the inventory.
        Click("GemButton");
        Assert.Equal(gem, slot.key);
        Rich();
        Select(9, 1, 3);
        Select(9, 1); // a lumber mill is selectable but takes no gem
        System.IO.TextWriter stderr = System.Console.Error;
        System.IO.StringWriter errors = new System.IO.StringWriter();
        // Standard error is captured so the test can assert that equipping onto a mill writes
        // nothing there and leaves the gem where it was.
        System.Console.SetError(errors);
        Click("GemButton");
        // The original writer goes back before the asserts, so a failure cannot leave the capture
        // in place.
        System.Console.SetError(stderr);
        Assert.Equal("", errors.ToString());
        Assert.Equal(gem, slot.key);
        Engine.HoldKey(KeyCode.Escape);
        Select(11, 1);
        Click("GemButton");
        Assert.Equal("none", slot.key);
        // The gem moves into the archer's first slot and the inventory slot reads "none".
        Assert.Equal(gem, archer.GetComponent<class_parentTower>().gemSlot[0]);
        Assert.Equal(gem, Find("TowerGemSlot").GetComponent<scr_towerInventoryButton>().key);
        Assert.Equal(1, gems.gemsEarned);
    }

    [Fact]
    public void PerkCardTakesEffectLeavesAnArtefactAndPlayResumes()
    {
        NewGame();
        game.generatePerkButtons();
        Engine.Frame();
        Assert.Equal(1, Gamecontroller.gameState);
        // A click on the map while perk cards are shown selects nothing.
        Engine.ClickAt(110, 10);
        Assert.False(Gamecontroller.has_Selected);
        scr_ui_perk card = Find("PerkCard(Clone)").GetComponent<scr_ui_perk>();
        // Forcing the diamond perk makes its effect known: 20 + 200 = 220 gold.
        card.setPerk(3, "+200 gold", "Diamond", "perks/diamond");
        card.perkInternalName = "diamond";
        Click("PerkCard(Clone)");
        Engine.Frame();
        Assert.Equal(220, Gamecontroller.playerGold);
        Assert.Null(Find("PerkCard(Clone)"));
        Assert.NotNull(Find("PerkArtefact(Clone)"));
        // Taking a card returns the game from 1 to state 0 and leaves an artefact with a tooltip.
        Assert.Equal(0, Gamecontroller.gameState);
        Engine.Hover(Find("PerkArtefact(Clone)"));
        Assert.Contains("Diamond", Text("tooltip_Text"));

        int free = game.availableTiles.Count;
        // A tile effect of 12 takes exactly 12 tiles out of the free ones.
        game.perkTileEffect(game.prefabGold, 12);
        Assert.Equal(free - 12, game.availableTiles.Count);
    }

    [Fact]
    public void ThreeArcherTowersUnlockTheGuardTower()
    {
        NewGame();
        Rich();
        Select(11, 1, 0);
        Select(11, 2, 0);
        Select(11, 1);
        Engine.Hover(Find("BuildButton(Clone)"));
        Assert.Contains("Build 3 archer towers", Text("tooltip_Text"));
        // With only two archer towers the guard tower button refuses the click.
        Assert.False(Click("BuildButton(Clone)"));
        Engine.HoldKey(KeyCode.Escape);
        Select(11, 3, 0);
        // After a third archer tower, button 0 on the first archer's tile builds the guard tower.
        Select(11, 1, 0);
        Assert.NotNull(Tile(11, 1).GetComponent<PlanScr>().structure.GetComponent<scr_HeavyArcher>());
    }

    [Fact]
    public void SpeedCameraAndMusic()
    {
        NewGame();
        // A source with no clip plays nothing.
        Assert.True(Find("Music").GetComponent<AudioSource>().isPlaying);
        Click("Speed2x");
        Assert.Equal(2f, Gamecontroller.timeModifier);
        Engine.HoldKey(KeyCode.D, 2);
        Engine.Scroll(1);
        // Two frames of D at double speed, then one scroll step, put the camera at this exact
        // position.
        Assert.Equal(new Vector3(106, 58, -20), Find("Main Camera").transform.position);
        Select(11, 1, 0);
        // Building plays a sound on the controller's own audio source.
        Assert.True(Gamecontroller.self.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void DefeatShowsTheRunAndItsButtonStartsAFreshGame()
    {
        NewGame();
        Select(11, 1, 0);
        Gamecontroller.playerLives = 0;
        // One frame at 0 lives is enough to end the game in defeat (state 2).
        Engine.Frame();
        Assert.Equal("Defeat", Text("EndVictory"));
        Assert.Equal("Wave: 0", Text("EndWave"));
        Assert.Equal(2, Gamecontroller.gameState);
        Click("EndGameButton");
        // The end button and two frames give a fresh game: the end screen and tower are gone, and
        // gold, lives and planned waves are back to their starting values.
        Engine.Frames(2);
        Assert.Null(Find("EndScreen"));
        Assert.Null(Find("archerTower(Clone)"));
        Assert.Equal("20", Text("GoldText"));
        Assert.Equal(20, Gamecontroller.playerLives);
        Assert.Equal(8, SpawnerController.pub_UIButtons.Count);
    }

    [Fact]
    public void DamageFollowsArmourPierceAndResistancesAndAKillPaysLoot()
    {
        NewGame();
        // Both mobs are instantiated directly, not through the spawner.
        baseClass_mob slime = Object.Instantiate(Resources.Load("mob_slime") as GameObject).GetComponent<baseClass_mob>();
        baseClass_mob spectre = Object.Instantiate(Resources.Load("SkellyV3") as GameObject).GetComponent<baseClass_mob>();
        Engine.Frame();
        slime.TakeDmg(10, 0, "air");
        // Air damage and an unknown type both take the full 10 from the slime: 50, then 40, then
        // 30.
        Assert.Equal(40f, slime.hp);
        slime.TakeDmg(10, 0, "unknown");
        Assert.Equal(30f, slime.hp);
        spectre.TakeDmg(50, 0, "physical");
        Assert.Equal(29f, spectre.hp);
        spectre.TakeDmg(50, 90, "physical");
        // From 29, the same 50 physical with 90 armour pierce takes off 41, leaving -12. The
        // kill's loot raises gold from 20 to 22.
        Assert.Equal(-12f, spectre.hp);
        Assert.Equal(22, Gamecontroller.playerGold);
        Engine.Frame();
        Assert.True(spectre == null);
        // After one more frame the spectre is destroyed and only the slime is left in the enemy
        // list.
        Assert.Single(SpawnerController.pub_EnemyList);
    }
}
