// The stage scenes 2-7 (see Scenes.cs).
using UnityEngine;

public static partial class Scenes
{
    static void Engine() { }
    static void Body() { }
    static void Tyre() { }
    static void Wash() { }
    static void PaintStage() { }
    static void Decorate() { }
}
