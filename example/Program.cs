using System;
using System.Globalization;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The console player: registers the start (GameStart.Build) as scene 0, loads it and reads one
/// command a line from standard input. To keep it simple, click, clickat, hover and leave run one
/// frame after the event so its effects show; key and scroll run their own frames; screen and world
/// only print.
/// </summary>
static class Program
{
    static void Main()
    {
        Engine.SceneBuilders[0] = GameStart.Build;
        Engine.LoadScene(0);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) continue;
            if (w[0] == "quit") break;
            try { Run(w); }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
            {
                Console.WriteLine("bad arguments: " + line);
            }
        }
    }

    static void Run(string[] w)
    {
        switch (w[0])
        {
            case "frames":
                Engine.Frames(int.Parse(w[1]));
                break;
            case "key":
                Engine.HoldKey(Enum.Parse<KeyCode>(w[1], true), w.Length > 2 ? int.Parse(w[2]) : 1);
                break;
            case "click":
            case "hover":
            case "leave":
                GameObject go = Target(w, out string name, out int index);
                if (go == null)
                {
                    Console.WriteLine("no active object " + name + " " + index);
                    break;
                }
                bool done = w[0] == "click" ? Engine.Click(go) : w[0] == "hover" ? Engine.Hover(go) : Engine.Leave(go);
                if (!done) Console.WriteLine("nothing happened");
                Engine.Frame();
                break;
            case "clickat":
                GameObject hit = Engine.ClickAt(Number(w[1]), Number(w[2]));
                if (hit == null) Console.WriteLine("nothing there");
                Engine.Frame();
                break;
            case "scroll":
                Engine.Scroll(Number(w[1]));
                break;
            case "screen":
                Screen();
                break;
            case "world":
                foreach (GameObject o in Engine.Objects)
                    if (o.transform.parent == null && o.activeSelf) Console.WriteLine(o.name + " " + o.transform.position);
                break;
            default:
                Console.WriteLine("unknown command: " + w[0]);
                break;
        }
    }

    /// <summary>"NAME [I]": a name may hold spaces; a last word that is a number is the index.</summary>
    static GameObject Target(string[] w, out string name, out int index)
    {
        int end = w.Length;
        index = 0;
        if (w.Length > 2 && int.TryParse(w[w.Length - 1], out index)) end--;
        name = string.Join(" ", w, 1, end - 1);
        return Engine.Find(name, index);
    }

    static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    /// <summary>Every active text as "NAME: text" and every active button as "[NAME]" with its markers.</summary>
    static void Screen()
    {
        foreach (GameObject o in Engine.Objects)
        {
            if (!o.activeInHierarchy) continue;
            TMP_Text text = o.GetComponent<TMP_Text>();
            if (text != null && text.enabled) Console.WriteLine(o.name + ": " + text.text.Replace("\n", " | "));
            Button button = o.GetComponent<Button>();
            if (button != null)
                Console.WriteLine("[" + o.name + "]" + (button.enabled ? "" : " (disabled)") + (button.interactable ? "" : " (locked)"));
        }
    }
}
