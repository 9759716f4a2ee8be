// Stand-in for iTween, a third-party Unity tweening script: the calls the game makes. A tween is a
// component on its object that runs on the engine's frames after its "delay" over its "time" on
// local values and reaches its target; every ease runs linear. Keys are read without regard to case.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, spring }

    string kind;
    Hashtable args;
    float delay, time, elapsed;
    bool pingPong, running, targetSet;
    Vector3 from, to;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2)
            table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, "move"); }

    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, "scale"); }

    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, "rotate"); }

    public static void FadeTo(GameObject target, Hashtable args) { Launch(target, args, "fade"); }

    public static void AudioTo(GameObject target, Hashtable args) { Launch(target, args, "audio"); }

    /// <summary>Jumps to the given value at once and tweens back to the current one.</summary>
    public static void ScaleFrom(GameObject target, Hashtable args)
    {
        iTween tween = Launch(target, args, "scale");
        tween.to = tween.Value;
        tween.from = tween.Target(tween.to);
        tween.Value = tween.from;
        tween.targetSet = true;
    }

    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
            Destroy(tween);
    }

    static iTween Launch(GameObject target, Hashtable args, string kind)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
        tween.delay = Number(args, "delay");
        // A missing time gives 0 here, so the tween reaches its target on its first running frame;
        // iTween falls back to a one-second default.
        tween.time = Number(args, "time");
        tween.pingPong = string.Equals(args["looptype"] as string, "pingpong", StringComparison.OrdinalIgnoreCase);
        return tween;
    }

    static float Number(Hashtable args, string key)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : 0;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        if (elapsed < delay)
            return;
        if (!running)
        {
            // A tween that starts ends the older one of its kind on the same object.
            running = true;
            foreach (iTween other in gameObject.GetComponents<iTween>())
                if (other != this && other.running && other.kind == kind)
                    Destroy(other);
            if (!targetSet)
            {
                from = Value;
                to = Target(from);
            }
        }
        float t = time > 0 ? (elapsed - delay) / time : 1;
        if (pingPong)
        {
            Value = Lerp(Mathf.PingPong(t, 1));
            return;
        }
        Value = t < 1 ? Lerp(t) : to;
        if (t < 1)
            return;
        Destroy(this);
        GameObject receiver = args["oncompletetarget"] as GameObject ?? gameObject;
        if (args["oncomplete"] is string message)
            receiver.SendMessage(message);
    }

    Vector3 Lerp(float t)
    {
        return new Vector3(Mathf.Lerp(from.x, to.x, t), Mathf.Lerp(from.y, to.y, t), Mathf.Lerp(from.z, to.z, t));
    }

    /// <summary>The given axes replace the current ones; alpha and volume ride on x.</summary>
    Vector3 Target(Vector3 current)
    {
        if (kind == "fade" || kind == "audio")
            return new Vector3(Number(args, kind == "fade" ? "alpha" : "volume"), 0, 0);
        return new Vector3(args.ContainsKey("x") ? Number(args, "x") : current.x,
            args.ContainsKey("y") ? Number(args, "y") : current.y,
            args.ContainsKey("z") ? Number(args, "z") : current.z);
    }

    Vector3 Value
    {
        get
        {
            switch (kind)
            {
                // iTween's MoveTo works on the world position unless islocal is set; this stub
                // always uses the local one.
                case "move": return transform.localPosition;
                case "scale": return transform.localScale;
                case "rotate": return transform.localEulerAngles;
                case "fade": return new Vector3(Renderer ? Renderer.material.color.a : 0, 0, 0);
                default: return new Vector3(Audio ? Audio.volume : 0, 0, 0);
            }
        }
        set
        {
            switch (kind)
            {
                case "move": transform.localPosition = value; break;
                case "scale": transform.localScale = value; break;
                case "rotate": transform.localEulerAngles = value; break;
                case "fade":
                    if (Renderer)
                        Renderer.material.color = new Color(Renderer.material.color.r, Renderer.material.color.g, Renderer.material.color.b, value.x);
                    break;
                default:
                    if (Audio)
                        Audio.volume = value.x;
                    break;
            }
        }
    }

    Renderer Renderer { get { return GetComponent<Renderer>(); } }

    AudioSource Audio { get { return args["audiosource"] as AudioSource ?? GetComponent<AudioSource>(); } }
}
