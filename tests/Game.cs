// Test helper: one run of the game through the example's player, its answers and its log.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Game
{
    readonly StringWriter output = new StringWriter();
    readonly StringWriter log = new StringWriter();
    readonly Player player;

    public Game()
    {
        Console.SetError(log);
        player = new Player(output);
    }

    // Runs the commands; returns what the player answered to them.
    public string Run(params string[] commands)
    {
        int start = output.ToString().Length;
        foreach (string command in commands) player.Run(command);
        return output.ToString().Substring(start);
    }

    // Presses the object, moves it to each point in turn, one frame each, and holds it there.
    public string Drag(string name, params float[] points)
    {
        string answer = Run("press " + name);
        for (int i = 0; i + 1 < points.Length; i += 2) answer += Run(FormattableString.Invariant($"move {points[i]} {points[i + 1]}"));
        return answer;
    }

    // Taps NextBtn, which must have slid in; returns the scene loads that answered.
    public string Next()
    {
        Near(3.45f, 0f, "NextBtn");
        return Run("tap NextBtn", "wait 0.1").Replace("\r", "");
    }

    public string Log { get { return log.ToString(); } }

    public static GameObject Find(string name) { return GameObject.Find(name); }

    public static float Alpha(string name) { return Find(name).GetComponent<tk2dSprite>().color.a; }

    public static bool On(string button) { return Find(button).GetComponent<tk2dButton>().enabled; }

    public static void Near(float x, float y, string name)
    {
        Vector3 p = Find(name).transform.position;
        Assert.True(Math.Abs(p.x - x) < 0.01f && Math.Abs(p.y - y) < 0.01f, $"{name} at ({p.x}, {p.y}), not ({x}, {y})");
    }
}
