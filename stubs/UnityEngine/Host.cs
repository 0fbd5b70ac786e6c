// Stand-in for the Unity engine's player loop. Unity is a host program and is not rebuilt: Host
// is not a Unity type, it is how the host's part (example/) and the tests register the scenes,
// press and release the mouse and run frames. A frame is 1/60 s: Start for the components not
// started yet, the mouse's OnMouseDown/OnMouseUp, Update, coroutines, OnMouseDrag while the
// button is held, trigger contacts, the deferred Destroys, then a pending LoadLevel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static int? pendingLevel;
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static HashSet<(BoxCollider, BoxCollider)> contacts = new HashSet<(BoxCollider, BoxCollider)>();
        static GameObject pressTarget, pressed;
        static bool pressPending, releasePending, held;

        class Routine { public MonoBehaviour owner; public IEnumerator body; public float wait; }

        public static event Action<int> LevelLoaded;

        // Every object of the run, inactive ones too, for the player's show.
        public static IEnumerable<GameObject> All { get { return objects; } }

        public static void Register(int index, Action build) { scenes[index] = build; }

        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray()) DestroyObject(go);
 destroyQueue.Clear(); routines.Clear(); contacts.Clear(); scenes.Clear();
            LevelLoaded = null; pendingLevel = null; pressed = null;
            pressPending = releasePending = held = false;
            Input.mousePosition = new Vector3();
        }

        public static void Load(int index) { pendingLevel = index; LoadPending(); }

        public static void Press(GameObject target) { pressTarget = target; pressPending = true; }
        public static void Release() { releasePending = true; }

        public static void Frame()
        {
            StartPending();
            if (pressPending)
            {
                pressPending = false;
                held = true;
                pressed = pressTarget.activeInHierarchy && pressTarget.components.OfType<Collider>().Any(c => c.enabled) ? pressTarget : null;
                if (pressed != null) Send(pressed, "OnMouseDown");
            }
            if (releasePending)
            {
                releasePending = held = false;
                if (pressed != null) Send(pressed, "OnMouseUp");
                pressed = null;
            }
            foreach (Behaviour b in Live()) if (b.started) Call(b, "Update");
            foreach (Routine r in routines.ToArray())
            {
                if (r.owner == null || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
                else if ((r.wait -= Time.deltaTime) <= 0.0001f && !Advance(r)) routines.Remove(r);
            }
            // OnMouseDrag is sent after Update and the coroutines, whereas Unity sends its mouse
            // events before Update.
            if (held && pressed != null) Send(pressed, "OnMouseDrag");
            // Trigger contacts are checked here, after Update, whereas Unity runs them in its
            // physics step before Update. Only OnTriggerStay and OnTriggerExit are sent, never
            // OnTriggerEnter, and no Rigidbody or trigger flag is needed.
            Triggers();
            Object[] queue = destroyQueue.ToArray();
            destroyQueue.Clear();
            foreach (Object obj in queue)
            {
                if (obj is GameObject) DestroyObject((GameObject)obj);
                else if (!obj.destroyed) { obj.destroyed = true; ((Component)obj).gameObject.components.Remove((Component)obj); }
            }
            LoadPending();
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine r = new Routine { owner = owner, body = body };
            if (Advance(r)) routines.Add(r);
        }

        static bool Advance(Routine r)
        {
            try
            {
                if (!r.body.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Debug.Log(e);
                return false;
            }
            WaitForSeconds wait = r.body.Current as WaitForSeconds;
            r.wait = wait == null ? 0f : wait.seconds;
            return true;
        }

        // The enabled behaviours of the active objects, in the order they were made.
        static IEnumerable<Behaviour> Live()
        {
            return objects.ToArray().SelectMany(o => o.components.ToArray())
                .OfType<Behaviour>().Where(b => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy);
        }

        static void StartPending()
        {
            Behaviour[] waiting;
            while ((waiting = Live().Where(b => !b.started).ToArray()).Length > 0)
                foreach (Behaviour b in waiting) { b.started = true; Call(b, "Start"); }
        }

        static void Send(GameObject target, string method, params object[] args)
        {
            foreach (Behaviour b in target.components.ToArray().OfType<Behaviour>())
                if (!b.destroyed && b.enabled) Call(b, method, args);
        }

        static MethodInfo Find(Type type, string method, int argc)
        {
            string key = type.FullName + "." + method + "/" + argc;
            MethodInfo found;
            if (methods.TryGetValue(key, out found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == method && m.GetParameters().Length == argc);
            return methods[key] = found;
        }

        // Calls a method by name, private ones and those of base classes too, as Unity does.
        internal static void Call(Component target, string method, params object[] args)
        {
            MethodInfo m = Find(target.GetType(), method, args.Length);
            if (m == null) return;
            try
            {
                m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }

        static void Triggers()
        {
            BoxCollider[] boxes = objects.ToArray().SelectMany(o => o.components.OfType<BoxCollider>())
                .Where(c => c.enabled && c.gameObject.activeInHierarchy).ToArray();
            HashSet<(BoxCollider, BoxCollider)> now = new HashSet<(BoxCollider, BoxCollider)>();
            foreach (BoxCollider self in boxes)
            {
                if (!self.gameObject.components.OfType<Behaviour>().Any(b => b.enabled && (Find(b.GetType(), "OnTriggerStay", 1) != null || Find(b.GetType(), "OnTriggerExit", 1) != null))) continue;
                foreach (BoxCollider other in boxes)
                    if (!Related(self.transform, other.transform) && !Related(other.transform, self.transform) && Overlap(self, other))
                        now.Add((self, other));
            }
            foreach ((BoxCollider self, BoxCollider other) in now) Send(self.gameObject, "OnTriggerStay", other);
            foreach ((BoxCollider self, BoxCollider other) in contacts)
                if (!now.Contains((self, other)) && self != null) Send(self.gameObject, "OnTriggerExit", other);
            contacts = now;
        }

        // True where a is b or one of b's parents.
        static bool Related(Transform a, Transform b)
        {
            for (; b != null; b = b.parent) if (b == a) return true;
            return false;
        }

        static bool Overlap(BoxCollider a, BoxCollider b)
        {
            float[] ba = Box(a), bb = Box(b);
            return ba[2] > 0 && ba[3] > 0 && bb[2] > 0 && bb[3] > 0
                && Math.Abs(ba[0] - bb[0]) < (ba[2] + bb[2]) / 2 && Math.Abs(ba[1] - bb[1]) < (ba[3] + bb[3]) / 2;
        }

        // Centre x, centre y, width, height of a collider's box in the world.
        static float[] Box(BoxCollider c)
        {
            Vector3 s = c.transform.localScale, p = c.transform.position;
            // The box ignores rotation and depth, and is scaled by the collider's own localScale
            // only, whereas Unity also applies the parents' scale.
            return new[] { p.x + c.center.x * s.x, p.y + c.center.y * s.y, Math.Abs(c.size.x * s.x), Math.Abs(c.size.y * s.y) };
        }

        static void DestroyObject(GameObject go)
        {
            if (go.destroyed) return;
            foreach (Transform child in go.transform.children.ToArray()) DestroyObject(child.gameObject);
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            objects.Remove(go);
            if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
        }

        static void LoadPending()
        {
            if (pendingLevel == null) return;
            int index = pendingLevel.Value;
            pendingLevel = null;
            Action build;
            if (!scenes.TryGetValue(index, out build))
            {
                Debug.Log("Scene " + index + " couldn't be loaded: it is not in this build.");
                return;
            }
            foreach (GameObject go in objects.ToArray())
                if (!go.persistent && go.transform.parent == null) DestroyObject(go);
            contacts.Clear();
            Application.loadedLevel = index;
            build();
            if (LevelLoaded != null) LevelLoaded(index);
        }
    }
}
