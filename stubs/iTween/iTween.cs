// Small working replacement for the iTween tween library: only Hash and MoveTo, written from its one
// caller, src/balasenemigo.cs. It is not iTween; see README.md.
using System;
using System.Collections;
using UnityEngine;

/// <summary>A tween runs as a component on the object it moves, one step each frame.</summary>
public class iTween : MonoBehaviour
{
    Vector3 from, to;
    float duration, elapsed;
    string onComplete;
    GameObject onCompleteTarget;
    object onCompleteParams;
    bool moving;

    /// <summary>Turns name, value pairs into a Hashtable.</summary>
    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    /// <summary>
    /// Moves target in a straight line from where it is to "x" and "y" (other axes kept) over "time"
    /// seconds, then sends "oncomplete" with "oncompleteparams" to "oncompletetarget", or to target
    /// when none is given.
    /// </summary>
    public static void MoveTo(GameObject target, Hashtable args)
    {
        var tween = target.AddComponent<iTween>();
        tween.from = target.transform.position;
        tween.to = new Vector3(Number(args, "x", tween.from.x), Number(args, "y", tween.from.y), tween.from.z);
        tween.duration = Number(args, "time", 1f);
        tween.onComplete = args["oncomplete"] as string;
        tween.onCompleteTarget = args["oncompletetarget"] as GameObject ?? target;
        tween.onCompleteParams = args["oncompleteparams"];
        tween.moving = true;
    }

    static float Number(Hashtable args, string name, float fallback) => args.ContainsKey(name) ? Convert.ToSingle(args[name]) : fallback;

    void Update()
    {
        if (!moving)
        {
            return;
        }
        elapsed += Time.deltaTime;
        transform.position = Vector3.Lerp(from, to, duration > 0f ? elapsed / duration : 1f);
        if (elapsed >= duration)
        {
            moving = false;
            if (onComplete != null)
            {
                onCompleteTarget.SendMessage(onComplete, onCompleteParams);
            }
        }
    }
}
