// The one helper the tests share: an empty stand-in scene, objects built in place of the engine's
// scene, and frames.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Scene
{
    public static readonly string SaveDir = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId);

    static Scene()
    {
        Directory.CreateDirectory(SaveDir);
        Application.persistentDataPath = SaveDir;
    }

    /// <summary>An empty scene, default statics and no save files.</summary>
    public static void Reset()
    {
        Engine.Reset();
        UnityEngine.Random.InitState(7);
        foreach (string f in Directory.GetFiles(SaveDir)) File.Delete(f);
        GameManager._Instance = null;
        TempVal.m_objChef = null;
        SceneParam.bFromScene = false;
        SceneParam.ulMiniTotalPrice = 0;
        SceneParam.bMuteSound = false;
        SceneParam.bMuteMusic = false;
        SceneParam.iUnlockCityNumber = 1;
        SceneParam.iAdCountdown = 0;
    }

    /// <summary>A new object, under parent when given, with a tag when given.</summary>
    public static GameObject Obj(string name, Transform parent = null, string tag = null, bool ui = false)
    {
        GameObject go = ui ? new GameObject(name, typeof(RectTransform)) : new GameObject(name);
        if (parent != null) go.transform.SetParent(parent, false);
        if (tag != null) go.tag = tag;
        return go;
    }

    /// <summary>Adds T with its fields set by init before Awake runs, as the engine loads a scene.</summary>
    public static T Add<T>(GameObject go, Action<T> init = null) where T : Component
    {
        bool active = go.activeSelf;
        go.SetActive(false);
        T c = go.AddComponent<T>();
        if (init != null) init(c);
        go.SetActive(active);
        return c;
    }

    public static void Run(float seconds, float dt = 0.1f)
    {
        for (float t = 0; t < seconds - 1e-4f; t += dt) Engine.Frame(dt);
    }
}
