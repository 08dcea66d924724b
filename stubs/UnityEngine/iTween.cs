// Stand-in for iTween (an Asset Store plug-in): ValueTo, MoveTo and RotateTo advance with the
// engine's frame time, call onupdate with the current value each frame and oncomplete once at
// the end, by SendMessage. Keys are case-insensitive; the one ease is easeOutQuad.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween
{
    public enum EaseType { easeOutQuad }

    private static readonly List<Tween> tweens = new List<Tween>();

    private class Tween
    {
        public GameObject target;
        public Hashtable args;
        public float elapsed;
        public Action<float> apply;
    }

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) { hash[args[i]] = args[i + 1]; }
        return hash;
    }

    public static void ValueTo(GameObject target, Hashtable args)
    {
        float from = Convert.ToSingle(args["from"]);
        float to = Convert.ToSingle(args["to"]);
        Start(target, args, t =>
        {
            if (args["onupdate"] is string method) { target.SendMessage(method, from + (to - from) * t); }
        });
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Vector3 from = target.transform.position;
        Vector3 to = Goal(args, from);
        Start(target, args, t => target.transform.position = Lerp(from, to, t));
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        Vector3 from = target.transform.rotation.eulerAngles;
        Vector3 to = Goal(args, from);
        Start(target, args, t => target.transform.rotation = Quaternion.Euler(Lerp(from, to, t)));
    }

    internal static void Step(float deltaTime)
    {
        foreach (Tween tween in tweens.ToList())
        {
            if (tween.target.destroyed) { tweens.Remove(tween); continue; }
            tween.elapsed += deltaTime;
            float time = tween.args.ContainsKey("time") ? Convert.ToSingle(tween.args["time"]) : 1.0f;
            float p = time <= 0 ? 1.0f : Math.Min(1.0f, tween.elapsed / time);
            // Any easetype value gives easeOutQuad, and its absence gives linear motion, where
            // iTween's default ease is easeOutExpo. For example, halfway through, p = 0.5 gives
            // 0.75.
            tween.apply(tween.args.ContainsKey("easetype") ? 1 - (1 - p) * (1 - p) : p);
            if (p < 1.0f) { continue; }
            tweens.Remove(tween);
            if (tween.args["oncomplete"] is string method)
            {
                ((tween.args["oncompletetarget"] as GameObject) ?? tween.target).SendMessage(method);
            }
        }
    }

    private static void Start(GameObject target, Hashtable args, Action<float> apply)
    {
        tweens.Add(new Tween { target = target, args = args, apply = apply });
    }

    private static Vector3 Goal(Hashtable args, Vector3 current) => new Vector3(
        args.ContainsKey("x") ? Convert.ToSingle(args["x"]) : current.x,
        args.ContainsKey("y") ? Convert.ToSingle(args["y"]) : current.y,
        args.ContainsKey("z") ? Convert.ToSingle(args["z"]) : current.z);

    private static Vector3 Lerp(Vector3 a, Vector3 b, float t) =>
        new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
}
