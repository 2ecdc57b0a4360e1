using UnityEngine;
using Xunit;

// The tests share the engine stand-in's one scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene, with the same random draws.</summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.ClearScene();
        UnityEngine.Random.InitState(1);
    }

    /// <summary>An object built with its scene fields before it wakes, as the engine loads a scene.</summary>
    protected static T Build<T>(System.Action<T> setFields) where T : Component
    {
        var o = new GameObject(typeof(T).Name);
        o.SetActive(false);
        T component = o.AddComponent<T>();
        setFields(component);
        o.SetActive(true);
        return component;
    }
}
