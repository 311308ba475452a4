using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh world: the engine stand-in is reset, PlayerPrefs live in a new
/// folder, and the game's statics are put back to the values they had before any script ran.
/// </summary>
public abstract class World : IDisposable
{
    static Dictionary<FieldInfo, object> initialStatics;
    protected readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid());

    protected World()
    {
        if (initialStatics == null)
            initialStatics = typeof(Score).Assembly.GetTypes()
                .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                .Where(f => !f.IsLiteral && !f.IsInitOnly)
                .ToDictionary(f => f, f => f.GetValue(null));
        foreach (KeyValuePair<FieldInfo, object> pair in initialStatics) pair.Key.SetValue(null, pair.Value);
        Engine.Reset(prefs);
        UnityEngine.Random.InitState(7);
    }

    public void Dispose()
    {
        if (Directory.Exists(prefs)) Directory.Delete(prefs, true);
    }

    /// <summary>Registers a scene under a name and loads it, as the player loads a scene file.</summary>
    protected static void Scene(string name, Action build)
    {
        Engine.RegisterScene(name, build);
        Engine.LoadScene(name);
    }

    protected static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.SetActive(active);
        return go;
    }

    protected static T Add<T>(string name) where T : Component, new() { return Make(name).AddComponent<T>(); }

    /// <summary>An AudioSource whose clip holds audio, so Play shows in isPlaying.</summary>
    protected static AudioSource Sound(string name, GameObject on = null)
    {
        AudioSource source = (on ?? Make(name)).AddComponent<AudioSource>();
        source.clip = AudioClip.Create(name, 100, 1, 44100, false);
        return source;
    }

    protected static Text Label(string name) { return Add<Text>(name); }

    /// <summary>A blank prefab with a trigger circle, and a body when it moves.</summary>
    protected static GameObject Prefab(string name, string tag = "Untagged", bool body = false)
    {
        GameObject prefab = Engine.Prefab(name);
        prefab.tag = tag;
        prefab.AddComponent<CircleCollider2D>();
        if (body) prefab.AddComponent<Rigidbody2D>();
        return prefab;
    }

    /// <summary>A copy of the prefab placed at a point, as a spawner makes one.</summary>
    protected static GameObject Spawn(GameObject prefab, float x = 0, float y = 0)
    {
        return UnityEngine.Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity);
    }

    protected static int Count(string name) { return Engine.Live().Count(go => go.name == name); }

    protected static void Run(float seconds) { Engine.Run(seconds); }
}
