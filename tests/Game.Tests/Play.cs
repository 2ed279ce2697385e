using TMPro;
using UnityEngine;
using Xunit;

// The game keeps static state: one test at a time, each from a freshly loaded scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the game as the console player does: the start loaded as scene 0, frames, clicks.
/// </summary>
static class Play
{
    public static Gamecontroller game;
    public static SpawnerController spawner;

    /// <summary>
    /// Clears the spawner's static lists as a restart does, then loads the start anew.
    /// </summary>
    public static void NewGame()
    {
        if (Gamecontroller.self != null)
        {
            Gamecontroller.self.GetComponent<SpawnerController>().SpawnerReset();
        }
        Random.InitState(7);
        Engine.SceneBuilders[0] = GameStart.Build;
        Engine.LoadScene(0);
        Engine.Frames(2);
        game = Gamecontroller.self.GetComponent<Gamecontroller>();
        spawner = Gamecontroller.self.GetComponent<SpawnerController>();
    }

    public static GameObject Find(string name, int index = 0)
    {
        return Engine.Find(name, index);
    }

    public static bool Click(string name, int index = 0)
    {
        bool done = Engine.Click(Find(name, index));
        Engine.Frame();
        return done;
    }

    public static string Text(string name)
    {
        return Find(name).GetComponent<TMP_Text>().text;
    }

    public static GameObject Tile(int x, int y)
    {
        return game.array_Tiles[x, y];
    }

    /// <summary>
    /// Clicks the tile at grid x, y and, when a button is given, the I-th build button.
    /// </summary>
    public static GameObject Select(int x, int y, int button = -1)
    {
        Engine.ClickAt(x * 10, y * 10);
        Engine.Frames(6);
        if (button >= 0)
        {
            Click("BuildButton(Clone)", button);
            Engine.Frame();
        }
        return Tile(x, y).GetComponent<PlanScr>().structure;
    }

    public static void Rich()
    {
        Gamecontroller.playerGold = 5000;
        Gamecontroller.playerLumber = 5000;
        Gamecontroller.playerFood = 100;
    }

    /// <summary>
    /// Starts a wave and runs frames until the next one may start.
    /// </summary>
    public static void RunWave()
    {
        Click("NewWaveButton");
        for (int i = 0; i < 20000 && !spawner.can_spawn; i++)
        {
            Engine.Frame();
        }
        Assert.True(spawner.can_spawn);
    }
}
