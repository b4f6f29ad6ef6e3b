/*
 * Drives the game from text lines on standard input. Run parses each line into a frame step, a key
 * press, a trigger or collision message, a button tap or direct method call, or a printout of the
 * active objects. Messages, taps and calls act at once on Engine's object list. Start, Update and
 * Invokes run only while frames are stepped. Lookups by tag or method name take the first match in
 * that list's order.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: plays the engine's part. Loads scene 0, then reads one command a line from standard
/// input until quit or the end of input, and saves PlayerPrefs.
/// </summary>
public static class Program
{
    public static void Main()
    {
        // Register must come first: Boot loads through the builders it fills, and a build index
        // with no builder would throw there.
        Scenes.Register();
        Engine.Boot(0);
        string line;
        // The line is trimmed before the test, so " quit " also ends the loop; PlayerPrefs are
        // saved only on that normal exit.
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            Run(line);
        }
        PlayerPrefs.Save();
    }

    public static void Run(string line)
    {
        // Only spaces separate words and repeated ones are dropped, so "key   Space" is two words;
        // a tab stays inside a word.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        // A lone integer steps that many frames, 0.02 simulated seconds each, so "50" advances one
        // second; zero or a negative count steps none.
        if (words.Length == 1 && int.TryParse(words[0], out int frames))
        {
            for (int i = 0; i < frames; i++)
            {
                Engine.Frame();
            }
        }
        else if (words.Length == 2 && words[0] == "key" && Enum.TryParse(words[1], out KeyCode key))
        {
            // The key is only recorded here; scripts see it during the next stepped frame, after
            // which Engine clears it.
            Engine.Press(key);
        }
        else if (words.Length == 2 && words[0] == "enter")
        {
            Enter(words[1]);
        }
        else if (words.Length == 3 && (words[0] == "touch" || words[0] == "untouch"))
        {
            Touch(words[1], words[2], words[0] == "touch");
        }
        else if (words.Length == 1 && words[0] == "show")
        {
            Show();
        }
        else if (words.Length != 1 || !Tap(words[0]))
        {
            // A single word that is neither a number nor "show" reaches Tap first, and is reported
            // unknown only when Tap finds neither a button nor a method; a method named show can
            // never be tapped this way.
            Console.WriteLine("unknown command: " + line.Trim());
        }
    }

    static GameObject Tagged(string tag)
    {
        // Inactive objects with the tag are skipped; with none active the message is printed and
        // null returned, which both callers check.
        GameObject found = Engine.Objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);
        if (found == null)
        {
            Console.WriteLine("nothing tagged " + tag + " is on screen");
        }
        return found;
    }

    // The collider tagged tag enters the fight zone.
    static void Enter(string tag)
    {
        GameObject other = Tagged(tag);
        if (other != null)
        {
            // The list is copied first because a receiver may create objects while the loop runs.
            // Every active object, the entering one included, is sent the message with the
            // entering object's collider, or null if it has none.
            foreach (GameObject go in Engine.Objects.Where(o => o.activeSelf).ToArray())
            {
                go.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>());
            }
        }
    }

    static void Touch(string tag, string otherTag, bool touching)
    {
        GameObject thumb = Tagged(tag);
        GameObject other = Tagged(otherTag);
        if (thumb != null && other != null)
        {
            // Only the first object is told, with the second's transform as the thing it touched
            // or stopped touching.
            thumb.SendMessage(touching ? "OnCollisionEnter2D" : "OnCollisionExit2D", new Collision2D(other.transform));
        }
    }

    // A button wired to the method is tapped only while it is active and interactable; else the
    // method is called on the first script in the scene that has it.
    static bool Tap(string method)
    {
        // Buttons are searched first; a match returns true even when the button is inactive or
        // off, so the method is then not called directly on a script.
        foreach (GameObject go in Engine.Objects)
        {
            Button button = go.GetComponent<Button>();
            if (button != null && Enumerable.Range(0, button.onClick.GetPersistentEventCount()).Any(i => button.onClick.GetPersistentMethodName(i) == method))
            {
                if (go.activeSelf && button.interactable)
                {
                    button.onClick.Invoke();
                }
                else
                {
                    Console.WriteLine(go.name + " can't be tapped now");
                }
                return true;
            }
        }
        // Only public parameterless methods declared on the script's own class count, not
        // inherited ones, and the object's active state is not checked.
        foreach (MonoBehaviour script in Engine.Objects.ToArray().SelectMany(o => o.GetComponents<MonoBehaviour>()))
        {
            MethodInfo info = script.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (info != null && info.GetParameters().Length == 0)
            {
                Engine.Call(script, method);
                return true;
            }
        }
        return false;
    }

    // The stand-in screen: each active object with its image fill, sprite and button state.
    static void Show()
    {
        Scene scene = SceneManager.GetActiveScene();
        Console.WriteLine("scene " + scene.buildIndex + " " + scene.name);
        foreach (GameObject go in Engine.Objects.Where(o => o.activeSelf))
        {
            string line = "  " + go.name;
            Image image = go.GetComponent<Image>();
            if (image != null)
            {
                // Invariant culture keeps a dot as decimal separator in any locale; a fill of
                // 0.456 prints "fill 0.46".
                line += " fill " + image.fillAmount.ToString("0.00", CultureInfo.InvariantCulture);
            }
            // An object with an Image reports only the Image's sprite, even when that is null and
            // a SpriteRenderer has one.
            Sprite sprite = image != null ? image.sprite : go.GetComponent<SpriteRenderer>()?.sprite;
            if (sprite != null)
            {
                line += " sprite " + sprite.name;
            }
            Button button = go.GetComponent<Button>();
            if (button != null)
            {
                line += button.interactable ? " button on" : " button off";
            }
            Console.WriteLine(line);
        }
    }
}
