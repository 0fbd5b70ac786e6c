// The typed-command player: one command a line, answers on the writer it is given. Each scene load
// answers "level N". The game starts at scene 0.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Turns each command into pointer moves, presses, releases or whole frames on the host, and show
/// reads an object's state back from it.
/// </summary>
public class Player
{
    readonly TextWriter output;

    /// <summary>
    /// Reset clears the registered scenes and any LevelLoaded handler, so Register and the
    /// subscription must come after it; subscribing before Load(0) is what makes the start print
    /// "level 0".
    /// </summary>
    public Player(TextWriter output)
    {
        this.output = output;
        Host.Reset();
        Scenes.Register();
        Host.LevelLoaded += index => output.WriteLine("level " + index);
        Host.Load(0);
    }

    public static void Main()
    {
        Player player = new Player(Console.Out);
        string line;
        while ((line = Console.ReadLine()) != null) player.Run(line);
    }

    public void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        // rest is the line after its first word, trimmed only at its ends, so a name with spaces
        // stays whole: "press Net Box" gives rest "Net Box", while words[1] is only "Net".
        string rest = line.Trim().Substring(words[0].Length).Trim();
        try
        {
            // A number that float.Parse rejects, or a move or wait with too few words, ends as
            // "bad command"; any other exception still propagates.
            Command(words, rest);
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
        {
            output.WriteLine("bad command: " + line);
        }
    }

    void Command(string[] words, string rest)
    {
        switch (words[0])
        {
            case "tap":
                // A tap takes two frames, the press and then the release, and only when the object
                // was found.
                if (Press(rest)) { Host.Release(); Host.Frame(); }
                break;
            case "press":
                // The button stays held, so each later frame sends OnMouseDrag to the pressed
                // object until a release.
                Press(rest);
                break;
            case "move":
                Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0f);
                Host.Frame();
                break;
            case "release":
                Host.Release();
                Host.Frame();
                break;
            case "wait":
                // Seconds become frames at 60 a second: "wait 0.5" runs 30 frames, and zero or a
                // negative time runs none.
                for (int i = (int)Math.Round(Number(words[1]) * 60); i > 0; i--) Host.Frame();
                break;
            case "show":
                output.WriteLine(Show(rest));
                break;
            default:
                output.WriteLine("unknown command: " + string.Join(" ", words));
                break;
        }
    }

    bool Press(string name)
    {
        GameObject target = GameObject.Find(name);
        if (target == null)
        {
            output.WriteLine(name + ": not found");
            return false;
        }
        // The pointer moves to the object's world position first, so its scripts see it there in
        // OnMouseDown; if the object is inactive or has no enabled collider, the host drops the
        // press, but true is still returned.
        Input.mousePosition = target.transform.position;
        Host.Press(target);
        Host.Frame();
        return true;
    }

    static float Number(string text)
    {
        // With the invariant culture, "1.5" parses and "1,5" throws FormatException.
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    static string Show(string name)
    {
        // An active object of that name wins, else an inactive one; among duplicates, the first
        // made.
        GameObject go = Host.All.FirstOrDefault(o => o.name == name && o.activeInHierarchy) ?? Host.All.FirstOrDefault(o => o.name == name);
        if (go == null) return name + ": not found";
        Transform t = go.transform;
        string text = string.Format(CultureInfo.InvariantCulture, "{0}: {1} pos ({2:F2}, {3:F2}) local ({4:F2}, {5:F2}) scale ({6:F2}, {7:F2}) rot {8:F2}",
            name, go.activeInHierarchy ? "active" : "inactive", t.position.x, t.position.y, t.localPosition.x, t.localPosition.y,
            t.localScale.x, t.localScale.y, t.localRotation.eulerAngles.z);
        tk2dSprite sprite = go.GetComponent<tk2dSprite>();
        if (sprite != null)
            text += string.Format(CultureInfo.InvariantCulture, " sprite {0} alpha {1:F2} order {2}", sprite.CurrentSpriteName ?? "-", sprite.color.a, sprite.SortingOrder);
        tk2dButton button = go.GetComponent<tk2dButton>();
        if (button != null)
            text += " button " + (button.enabled ? "on" : "off") + " down " + (button.TouchDown ?? "-") + " up " + (button.TouchUp ?? "-");
        return text;
    }
}
