// Stand-in for the iTween tween library of the asset store (not served by any registry): the
// tweens the game calls, each a component on the tweened object that runs in its Update.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInSine, easeOutBack, easeInQuint, easeInCirc, easeOutExpo }
    public enum LoopType { none, loop, pingPong }

    enum Kind { Move, Scale, Rotate, Fade, Value }
    Kind kind;
    Hashtable args;
    float time = 1, delay, elapsed, direction = 1;
    bool begun, done;
    EaseType ease = EaseType.easeOutExpo;
    LoopType loop = LoopType.none;
    Vector3[] points;
    Vector3 fromV, toV;
    float fromF, toF;

    public static Hashtable Hash(params object[] pairs)
    {
        var h = new Hashtable();
        // An odd number of arguments drops the last key here. iTween itself logs an error and
        // returns null.
        for (int i = 0; i + 1 < pairs.Length; i += 2) h[pairs[i]] = pairs[i + 1];
        return h;
    }

    public static void MoveTo(GameObject target, Vector3 position, float time) => MoveTo(target, Hash("position", position, "time", time));
    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, Kind.Move, args);
    public static void ScaleTo(GameObject target, Vector3 scale, float time) => ScaleTo(target, Hash("scale", scale, "time", time));
    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, Kind.Scale, args);
    public static void RotateTo(GameObject target, Vector3 rotation, float time) => RotateTo(target, Hash("rotation", rotation, "time", time));
    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, Kind.Rotate, args);
    /// <summary>The sprite alpha of the object and its children.</summary>
    public static void FadeTo(GameObject target, float alpha, float time) => Launch(target, Kind.Fade, Hash("alpha", alpha, "time", time));
    /// <summary>Calls onupdate by name with the value each frame.</summary>
    public static void ValueTo(GameObject target, Hashtable args) => Launch(target, Kind.Value, args);
    public static void Stop(GameObject target)
    {
        foreach (var t in target.GetComponents<iTween>()) { t.done = true; Destroy(t); }
    }
    /// <summary>Editor drawing: nothing here.</summary>
    public static void DrawPath(Transform[] path, Color color) { }

    static void Launch(GameObject target, Kind kind, Hashtable args)
    {
        // A new tween of the same kind replaces the one running on that object.
        foreach (var old in target.GetComponents<iTween>().Where(t => t.kind == kind)) { old.done = true; Destroy(old); }
        var tw = target.AddComponent<iTween>();
        tw.kind = kind;
        tw.args = args;
        if (args["time"] != null) tw.time = Convert.ToSingle(args["time"]);
        if (args["delay"] != null) tw.delay = Convert.ToSingle(args["delay"]);
        if (args["easetype"] is EaseType e) tw.ease = e;
        if (args["looptype"] is LoopType l) tw.loop = l;
    }

    void Update()
    {
        if (args == null || done) return;
        if (delay > 0) { delay -= Time.deltaTime; return; }
        if (!begun) Begin();
        elapsed += Time.deltaTime * direction;
        float p = Mathf.Clamp01(time <= 0 ? 1 : elapsed / time);
        Apply(Ease(p));
        Call("onupdate", kind == Kind.Value ? (object)Mathf.LerpUnclamped(fromF, toF, Ease(p)) : null);
        bool end = direction > 0 ? p >= 1 : p <= 0;
        if (!end) return;
        if (loop == LoopType.loop) elapsed = 0;
        else if (loop == LoopType.pingPong) direction = -direction;
        else
        {
            Destroy(this);
            done = true;
            Call("oncomplete", null);
        }
    }

    void Begin()
    {
        begun = true;
        Transform t = transform;
        switch (kind)
        {
            case Kind.Move:
                // A path is followed here in straight segments between the nodes, by OnPath.
                // iTween itself moves along a curved spline through the nodes.
                if (args["path"] is Vector3[] v) points = v;
                else if (args["path"] is Transform[] ts) points = ts.Select(x => x.position).ToArray();
                else
                {
                    Vector3 to = args["position"] is Transform pt ? pt.position : (Vector3)args["position"];
                    points = new[] { t.position, to };
                }
                break;
            case Kind.Scale: fromV = t.localScale; toV = (Vector3)args["scale"]; break;
            case Kind.Rotate:
                fromV = t.eulerAngles; toV = (Vector3)args["rotation"];
                for (int i = 0; i < 3; i++) toV[i] = fromV[i] + Mathf.DeltaAngle(fromV[i], toV[i]);
                break;
            case Kind.Fade:
                var sr = GetComponentInChildren<SpriteRenderer>();
                fromF = sr == null ? 1 : sr.color.a; toF = Convert.ToSingle(args["alpha"]);
                break;
            case Kind.Value: fromF = Convert.ToSingle(args["from"]); toF = Convert.ToSingle(args["to"]); break;
        }
        Call("onstart", null);
    }

    void Apply(float e)
    {
        Transform t = transform;
        switch (kind)
        {
            case Kind.Move: t.position = OnPath(e); break;
            case Kind.Scale: t.localScale = fromV + (toV - fromV) * e; break;
            case Kind.Rotate: t.eulerAngles = fromV + (toV - fromV) * e; break;
            case Kind.Fade:
                foreach (var sr in GetComponentsInChildren<SpriteRenderer>())
                {
                    Color c = sr.color;
                    c.a = Mathf.LerpUnclamped(fromF, toF, e);
                    sr.color = c;
                }
                break;
        }
    }

    /// <summary>Node to node, at even speed along the whole length.</summary>
    Vector3 OnPath(float e)
    {
        float total = 0;
        for (int i = 1; i < points.Length; i++) total += Vector3.Distance(points[i - 1], points[i]);
        float want = total * e;
        for (int i = 1; i < points.Length; i++)
        {
            float d = Vector3.Distance(points[i - 1], points[i]);
            if (want <= d && d > 0) return points[i - 1] + (points[i] - points[i - 1]) * (want / d);
            want -= d;
        }
        return points[points.Length - 1];
    }

    float Ease(float p)
    {
        switch (ease)
        {
            case EaseType.linear: return p;
            case EaseType.easeInSine: return 1 - Mathf.Cos(p * Mathf.PI / 2);
            case EaseType.easeOutBack: { const float s = 1.70158f; float q = p - 1; return q * q * ((s + 1) * q + s) + 1; }
            case EaseType.easeInQuint: return p * p * p * p * p;
            case EaseType.easeInCirc: return 1 - Mathf.Sqrt(1 - p * p);
            default: return p >= 1 ? 1 : 1 - (float)Math.Pow(2, -10 * p);
        }
    }

    void Call(string key, object value)
    {
        if (!(args[key] is string method)) return;
        GameObject target = args[key + "target"] as GameObject ?? gameObject;
        target.SendMessage(method, value, SendMessageOptions.DontRequireReceiver);
    }
}
