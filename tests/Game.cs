/*
 * Drives the game for the tests from a fresh start. Boot resets the saved prefs, the store's
 * payment switch, the random seed and the scripts' statics, then registers the scenes and starts
 * at scene 0. Run feeds text commands one at a time to Program.Run, and Printed captures what they
 * write to standard output. ToHome and ToFight chain Boot with the commands that reach Home or a
 * fight, and the lookups read scene objects by name from Engine.Objects. All of this state is
 * static and shared, so the assembly attribute turns off parallel test runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game through player/'s scenes and commands, from a fresh start with nothing saved.
static class Game
{
    /// <summary>
    /// The saved callback runs after the resets but before the scenes register and scene 0 starts,
    /// so a value it seeds is already set when the first scene reads it; for example, ToHome(()
    /// =&gt; fightcpu.coinamount = 0.4f) shows a coin fill of 0.4 on Home.
    /// </summary>
    public static void Boot(Action saved = null)
    {
        PlayerPrefs.DeleteAll();
        Store.pays = false;
        // A fixed seed makes the game's random choices repeat from run to run.
        UnityEngine.Random.InitState(7);
        homescripte.count = 0;
        // With ?., nothing is set if Adsstater has no private static field named first.
        typeof(Adsstater).GetField("first", BindingFlags.NonPublic | BindingFlags.Static)?.SetValue(null, false);
        selectthumb.ativecheck = selectthumb.ativecheck1 = selectthumb.ativecheck2 = 0;
        thumb1.power = thumb2.power = thymb1cpu.power = thumb2cpu.power = false;
        saved?.Invoke();
        Scenes.Register();
        Engine.Boot(0);
    }

    public static void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            Program.Run(command);
        }
    }

    // What the commands print on standard output.
    public static string Printed(params string[] commands)
    {
        TextWriter console = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        try
        {
            Run(commands);
        }
        finally
        {
            // Restored in finally, so a command that throws does not leave later output captured.
            Console.SetOut(console);
        }
        return printed.ToString();
    }

    public static void ToHome(Action saved = null)
    {
        Boot(saved);
        // The loading scene reaches Home after 50 + 51 + 1 frames in the loading test, so 110
        // frames are enough.
        Run("110");
    }

    // From Home to a fight: mode is fighting (scene 3) or fightingcpu (scene 4).
    public static void ToFight(string mode, Action saved = null)
    {
        ToHome(saved);
        // The select scene's confirm command differs by mode, and the trailing 110 frames let the
        // fight start.
        Run(mode, "2", mode == "fighting" ? "Ok1" : "OK", "110");
    }

    // Repeats a pin, as a person keeps trying, until the round ends (the thumbs are hidden).
    public static bool PinUntilTheRoundEnds(params string[] pin)
    {
        // There are at most ten tries, so a pin that never ends the round returns false instead of
        // looping forever.
        for (int i = 0; i < 10 && Shown("thumb11"); i++)
        {
            Run(pin);
        }
        return !Shown("thumb11");
    }

    public static int Scene
    {
        get { return SceneManager.GetActiveScene().buildIndex; }
    }

    public static GameObject Find(string name)
    {
        // First throws if no object has the name, while Shown just answers false.
        return Engine.Objects.First(o => o.name == name);
    }

    public static bool Shown(string name)
    {
        return Engine.Objects.Any(o => o.name == name && o.activeSelf);
    }

    public static float Fill(string name)
    {
        return Find(name).GetComponent<Image>().fillAmount;
    }

    public static string Sprite(string name)
    {
        return Find(name).GetComponent<Image>().sprite?.name;
    }

    public static T Script<T>()
    {
        // First throws InvalidOperationException when no object has a component of type T.
        return Engine.Objects.Select(o => o.GetComponent<T>()).First(s => s != null);
    }
}
