// Stand-in for the Unity engine: only the members that the scripts and the host call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
    public override string ToString() => $"({x:0.####}, {y:0.####}, {z:0.####})";
}

public enum KeyCode { Escape }

public class GameObject
{
    public static List<GameObject> all = new List<GameObject>();
    public string tag;
    public string scene;
    public List<Component> components = new List<Component>();
    public Transform transform => GetComponent<Transform>();

    public GameObject(string tag, string scene)
    {
        this.tag = tag;
        this.scene = scene;
        AddComponent<Transform>();
        all.Add(this);
    }

    public static GameObject FindWithTag(string tag) => all.Find(o => o.tag == tag);
    public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
    public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        component.Call("Awake");
        return component;
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

    /// <summary>
    /// Only non-public methods are found here. Unity also calls public Awake, Start and Update.
    /// </summary>
    internal void Call(string method) =>
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
}

public class MonoBehaviour : Component { }

public class Transform : Component
{
    public Vector3 position, eulerAngles;
    public Vector3 forward => new Vector3(MathF.Sin(eulerAngles.y * MathF.PI / 180), 0, MathF.Cos(eulerAngles.y * MathF.PI / 180));

    /// <summary>
    /// Raw angles are added, so yaw can fall below 0. Unity keeps eulerAngles within 0 to 360.
    /// </summary>
    public void Rotate(float x, float y, float z) => eulerAngles += new Vector3(x, y, z);
}

public class Rigidbody : Component
{
    public Vector3 position { get => transform.position; set => transform.position = value; }
}

public class AudioSource : Component
{
    public float volume;
    public bool isPlaying;

    public void Play() => isPlaying = true;
}

public static class Input
{
    public static Vector3 acceleration;
    public static KeyCode? keyDown;

    public static bool GetKeyDown(KeyCode key) => keyDown == key;
}

public static class Time
{
    /// <summary>
    /// Fixed at 0.02 here. In Unity, deltaTime is the measured length of the last frame.
    /// </summary>
    public static float deltaTime => 0.02f;
}

public static class Application
{
    public static bool quitRequested;

    public static void Quit() => quitRequested = true;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
    public static void LogError(object message) => Console.Error.WriteLine(message);
}
