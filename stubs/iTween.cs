// Stand-in for iTween, the tweening library: a small working replacement with only the calls the
// scripts make (MoveTo, ScaleTo, RotateTo, RotateAdd, ShakePosition, Stop, Hash). Each tween is a
// component on the tweened object, run by its Update. Keys are read case-insensitively and unknown
// keys are ignored. Every ease type interpolates linearly: the curves only shape motion. RotateTo
// turns the short way to the angle, as iTween does; RotateAdd turns by the amount given.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInCubic, easeInOutQuad, easeOutSine, easeOutCirc, easeOutBounce, easeInElastic, easeOutElastic }
    public enum LoopType { none, loop, pingPong }

    static readonly System.Random shake = new System.Random(1);

    string kind;
    Hashtable args;
    bool running, stopped;
    float delay, duration, elapsed;
    Vector3 from, to, amount;
    bool local, add;
    LoopType loop;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
    public static void RotateAdd(GameObject target, Hashtable args) { Launch(target, "rotate", args).add = true; }
    public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, "shake", args); }

    // Ends every tween of the object where it is.
    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>()) tween.End();
    }

    static iTween Launch(GameObject target, string kind, Hashtable args)
    {
        // A new tween of one kind replaces the running one of that kind.
        foreach (iTween tween in target.GetComponents<iTween>()) if (tween.kind == kind) tween.End();
        iTween added = target.AddComponent<iTween>();
        added.kind = kind;
        added.args = args;
        added.delay = added.Number("delay", 0f);
        added.local = args.ContainsKey("islocal") && (bool)args["islocal"];
        added.loop = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none;
        return added;
    }

    float Number(string key, float otherwise)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
    }

    void End()
    {
        stopped = true;
        Destroy(this);
    }

    Vector3 Current()
    {
        if (kind == "scale") return transform.localScale;
        if (kind == "rotate") return transform.localRotation.eulerAngles;
        return local ? transform.localPosition : transform.position;
    }

    void Apply(Vector3 value)
    {
        if (kind == "scale") transform.localScale = value;
        else if (kind == "rotate") transform.localRotation = Quaternion.Euler(value.x, value.y, value.z);
        else if (local) transform.localPosition = value;
        else transform.position = value;
    }

    void Begin()
    {
        running = true;
        from = Current();
        to = args.ContainsKey("position") ? (Vector3)args["position"] : from;
        to = new Vector3(Number("x", to.x), Number("y", to.y), Number("z", to.z));
        if (add) to = from + new Vector3(Number("x", 0f), Number("y", 0f), Number("z", 0f));
        else if (kind == "rotate") to = from + new Vector3(Turn(to.x - from.x), Turn(to.y - from.y), Turn(to.z - from.z));
        if (kind == "shake") amount = (Vector3)args["amount"];
        duration = args.ContainsKey("speed") ? Vector3.Distance(from, to) / Number("speed", 1f) : Number("time", 1f);
    }

    void Update()
    {
        if (stopped) return;
        if (!running)
        {
            if ((delay -= Time.deltaTime) > 0.0001f) return;
            Begin();
        }
        elapsed += Time.deltaTime;
        float part = duration <= 0f ? 1f : Math.Min(elapsed / duration, 1f);
        if (kind == "shake")
            Apply(part < 1f ? from + new Vector3(Jitter(amount.x), Jitter(amount.y), Jitter(amount.z)) : from);
        else
            Apply(Vector3.Lerp(from, to, part));
        if (part < 1f) return;
        elapsed = 0f;
        if (loop == LoopType.loop) { Apply(from); return; }
        if (loop == LoopType.pingPong) { Vector3 back = from; from = to; to = back; return; }
        End();
        if (args.ContainsKey("oncomplete"))
            ((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage((string)args["oncomplete"]);
    }

    // An angle as the shortest turn, from -180 to 180 degrees.
    static float Turn(float angle)
    {
        angle %= 360f;
        return angle > 180f ? angle - 360f : angle < -180f ? angle + 360f : angle;
    }

    static float Jitter(float size)
    {
        return (float)(shake.NextDouble() * 2 - 1) * size;
    }
}
