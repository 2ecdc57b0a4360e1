// Stand-in for GoKit, the tween library: tweens that turn a Transform, run on the engine
// stand-in's frames. It holds the members that the game's files call.
using System;
using System.Collections.Generic;
using UnityEngine;

// The game names the namespace; the classes stand outside it, where the game's files call them.
namespace GoKit
{
    static class Namespace { }
}

public enum GoLoopType
{
    RestartFromBeginning
}

public class RotationTweenProperty
{
    readonly Vector3 endValue;
    readonly bool isRelative;

    /// <summary>Local and world rotation are one in the stand-in, so useLocalRotation changes nothing.</summary>
    public RotationTweenProperty(Vector3 endValue, bool isRelative, bool useLocalRotation)
    {
        this.endValue = endValue;
        this.isRelative = isRelative;
    }

    internal Vector3 at(Vector3 start, float progress)
    {
        return start + (isRelative ? endValue : endValue - start) * progress;
    }
}

public class GoTweenConfig
{
    public GoLoopType loopType;
    internal int iterations = 1;
    internal readonly List<RotationTweenProperty> properties = new List<RotationTweenProperty>();

    public GoTweenConfig setIterations(int iterations)
    {
        this.iterations = iterations;
        return this;
    }

    public GoTweenConfig addTweenProperty(RotationTweenProperty property)
    {
        properties.Add(property);
        return this;
    }
}

public class GoTween
{
    readonly Transform target;
    readonly float duration;
    readonly GoTweenConfig config;
    readonly Action<GoTween> onComplete;
    readonly Vector3 start;
    float elapsed;

    public GoTween(Transform target, float duration, GoTweenConfig config, Action<GoTween> onComplete)
    {
        this.target = target;
        this.duration = duration;
        this.config = config;
        this.onComplete = onComplete;
        start = target.localEulerAngles;
    }

    /// <summary>
    /// Turns the target for one frame, each iteration again from the start; after the last one it
    /// calls onComplete and answers true.
    /// </summary>
    internal bool update(float deltaTime)
    {
        elapsed += deltaTime;
        bool done = elapsed >= duration * config.iterations;
        float progress = done ? 1 : elapsed % duration / duration;
        foreach (RotationTweenProperty property in config.properties)
            target.localEulerAngles = property.at(start, progress);
        if (done && onComplete != null)
            onComplete(this);
        return done;
    }
}

/// <summary>Runs the tweens, a frame at a time, from an object of its own in the scene.</summary>
public class Go : MonoBehaviour
{
    static Go instance;
    readonly List<GoTween> tweens = new List<GoTween>();

    public static void addTween(GoTween tween)
    {
        if (instance == null || !instance.gameObject.inScene)
            instance = new GameObject("Go").AddComponent<Go>();
        instance.tweens.Add(tween);
    }

    void Update()
    {
        foreach (GoTween tween in tweens.ToArray())
            if (tween.update(Time.deltaTime))
                tweens.Remove(tween);
    }
}
