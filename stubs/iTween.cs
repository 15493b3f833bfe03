// Stand-in for iTween: Hash, MoveTo, ScaleTo, RotateTo, Pause, Resume, and the EaseType and LoopType
// members that the game names. Each tween is a component on the tweened object; easing is linear.
// Written from the game's calls; it is not iTween's code.
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Each call adds one tween component to the target, replacing one of the same kind; Update waits
/// out the delay, moves from the current value toward the target, then loops, reverses or removes
/// itself and sends oncomplete.
/// </summary>
public class iTween : MonoBehaviour
{
    public enum EaseType { linear, spring, easeInBack, easeOutBack, easeInExpo, easeInOutExpo, easeInSine, easeOutSine, easeOutBounce, easeOutElastic }

    public enum LoopType { none, loop, pingPong }

    string kind;
    Hashtable args;
    bool paused, running, local;
    Vector3 from, to;
    float time, delay, elapsed;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        // An odd trailing argument is dropped here, unlike iTween, which logs an error and returns
        // null.
        for (int i = 0; i + 1 < args.Length; i += 2)
            hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "move", args);
    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", args);
    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, "rotate", args);

    public static void Pause(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
            tween.paused = true;
    }

    public static void Resume(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
            tween.paused = false;
    }

    /// <summary>A new tween of the same kind replaces the running one.</summary>
    static void Launch(GameObject target, string kind, Hashtable args)
    {
        foreach (iTween old in target.GetComponents<iTween>())
            if (old.kind == kind)
                Destroy(old);
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
        tween.delay = tween.Number("delay", 0);
        tween.local = args["islocal"] is true;
    }

    float Number(string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

    Vector3 Value
    {
        get { return kind == "move" ? (local ? transform.localPosition : transform.position) : kind == "scale" ? transform.localScale : transform.localEulerAngles; }
        set
        {
            if (kind == "move" && local)
                transform.localPosition = value;
            else if (kind == "move")
                transform.position = value;
            else if (kind == "scale")
                transform.localScale = value;
            else
                transform.localEulerAngles = value;
        }
    }

    void Update()
    {
        if (paused)
            return;
        elapsed += Time.deltaTime;
        if (elapsed < delay)
            return;
        if (!running)
        {
            running = true;
            from = Value;
            to = args["position"] is Vector3 p ? p : new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
            time = args.ContainsKey("speed") ? (to - from).magnitude / Number("speed", 1) : Number("time", 1);
        }
        float t = time <= 0 ? 1 : Math.Min(1, (elapsed - delay) / time);
        Value = from + (to - from) * t;
        if (t < 1)
            return;
        // loop starts the pass again from the start, pingPong goes back; either sends oncomplete each pass.
        object loop = args["looptype"];
        if (loop is LoopType.pingPong)
            (from, to) = (to, from);
        if (loop is LoopType.pingPong || loop is LoopType.loop)
            elapsed = delay;
        else
            Destroy(this);
        string done = args["oncomplete"] as string;
        if (!string.IsNullOrEmpty(done))
            ((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(done);
    }
}
