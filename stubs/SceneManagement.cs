// Stand-in for the Unity engine's scene manager.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement;

public enum LoadSceneMode { Single, Additive }

public static class SceneManager
{
    public static List<string> loaded = new List<string>();
    public static Dictionary<string, Action> builders = new Dictionary<string, Action>();

    /// <summary>
    /// The mode is ignored here. In Unity, Single first unloads the other loaded scenes.
    /// </summary>
    public static void LoadScene(string name, LoadSceneMode mode)
    {
        loaded.Add(name);
        builders[name]();
    }

    public static void UnloadScene(string name)
    {
        loaded.Remove(name);
        GameObject.all.RemoveAll(o => o.scene == name);
    }
}
