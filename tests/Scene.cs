using System;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Every test starts from an empty scene and builds the objects it needs, as a scene file would.
public abstract class Scene
{
    protected Scene() => Host.Reset();

    protected static GameObject Obj(string name, Transform parent = null, string tag = null)
    {
        var go = new GameObject(name);
        if (parent != null)
            go.transform.SetParent(parent, false);
        if (tag != null)
            go.tag = tag;
        return go;
    }

    protected static T Add<T>(string name, Transform parent = null) where T : Component => Obj(name, parent).AddComponent<T>();

    // What OnTriggerEnter/Stay/Exit receives: a box collider on an object with that tag.
    protected static Collider Hit(string tag = "MainCar") => Obj(tag + "Body", null, tag).AddComponent<BoxCollider>();

    // Points each public field whose type is one of the given parts at that part, as the inspector would.
    protected static T Wired<T>(T target, params Component[] parts) where T : Component
    {
        foreach (var f in typeof(T).GetFields())
            foreach (var part in parts)
                if (f.FieldType == part.GetType())
                    f.SetValue(target, part);
        return target;
    }

    // Sets a private field as the inspector would.
    protected static void SetField(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);

    protected static object GetField(object target, string field) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
}
