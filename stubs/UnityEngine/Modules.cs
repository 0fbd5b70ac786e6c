// Stand-in for the Unity engine's modules that the scripts call (Application, Time, Input,
// Camera, Screen, Cursor, Debug, AudioSource, ParticleSystem, Renderer, Collider, BoxCollider).
// Unity is a host program and is not rebuilt: these hold state and play no sound, draw nothing.
using System;

namespace UnityEngine
{
    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static void LoadLevel(int index) { Host.pendingLevel = index; }
    }

    public static class Time
    {
        public static float deltaTime { get { return 1f / 60f; } }
    }

    public static class Input
    {
        // Screen units are world units here; the player sets the pointer.
        public static Vector3 mousePosition { get; set; }
    }

    public class Camera : Behaviour
    {
        public static Camera main { get; } = new Camera();
        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
    }

    public static class Screen
    {
        public static bool fullScreen { get; set; }
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        // The playing position in seconds: Play starts the clip again from its beginning.
        public float time { get; set; }
        public void Play() { isPlaying = true; time = 0f; }
        public void Stop() { isPlaying = false; }
        void Update() { if (isPlaying) time += Time.deltaTime; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Renderer : Component
    {
        public int sortingOrder { get; set; }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = new Vector3(1f, 1f, 1f);
        public Vector3 center { get; set; }
    }
}

namespace UnityEngine.UI
{
}
