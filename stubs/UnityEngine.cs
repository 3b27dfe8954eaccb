// Stand-in for the Unity engine, which can't be had here: only the members the scripts call, and in
// Engine the part a host needs to run them (one scene, its frames, Start/Update, OnBecameInvisible).
// Nothing is drawn and there is no physics: the host delivers touches and collisions itself.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

/// <summary>
/// Imitates the few Unity engine types the scripts use, with Engine driving one in-memory scene
/// frame by frame.
/// </summary>
public enum Space { World, Self }
public class Collision { }
public struct Quaternion { public Vector3 eulerAngles; }
public struct Vector2 { public float x, y; }
public struct Touch { public Vector2 deltaPosition; }
public struct Material { public Color color; }

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 forward => new Vector3(0, 0, 1);
    public static Vector3 back => new Vector3(0, 0, -1);
    public static Vector3 right => new Vector3(1, 0, 0);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
}

public struct Color
{
    public float r, g, b, a;
    public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    public static Color Lerp(Color a, Color b, float t)
    {
        t = System.Math.Clamp(t, 0, 1);
        return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
    }
}

public struct Color32
{
    public byte r, g, b, a;
    public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
}

public static class Mathf
{
    public static float PingPong(float t, float length) => length - System.Math.Abs(t % (2 * length) - length);
}

public static class Time { public static float time; }
public static class Application { public static int targetFrameRate; }

public static class Input
{
    public static List<Touch> touches = new List<Touch>();      // set by the host
    public static int touchCount => touches.Count;
    public static Touch GetTouch(int index) => touches[index];
}

public static class PlayerPrefs
{
    /// <summary>
    /// Values live only in this dictionary for the run, unlike Unity, which saves PlayerPrefs
    /// between sessions.
    /// </summary>
    static Dictionary<string, int> ints = new Dictionary<string, int>();
    public static int GetInt(string key, int defaultValue) => ints.GetValueOrDefault(key, defaultValue);
    public static void SetInt(string key, int value) => ints[key] = value;
}

public class Object
{
    // The copy has every component with its fields, has not started yet and is seen afresh.
    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent = null) where T : Object
    {
        var from = original as GameObject ?? (original as Component).gameObject;
        var copy = new GameObject { activeSelf = from.activeSelf };
        copy.transform = new Transform { position = position, rotation = rotation, parent = parent };
        foreach (var c in from.components)
        {
            var clone = (Component)c.MemberwiseClone();
            clone.gameObject = copy;
            copy.components.Add(clone);
        }
        return original is Component one ? (T)(Object)copy.components[from.components.IndexOf(one)] : (T)(Object)copy;
    }

    /// <summary>
    /// The object leaves the scene at once, and a component passed in is not removed, unlike Unity,
    /// which also destroys components and does so after the current Update loop.
    /// </summary>
    public static void Destroy(Object obj) => Engine.scene.Remove(obj as GameObject);
}

public class GameObject : Object
{
    internal List<Component> components = new List<Component>();
    internal bool passed;       // the camera has gone past its renderer
    public bool activeSelf = true;
    public Transform transform = new Transform();
    public GameObject() => Engine.scene.Add(this);
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }

    public void SendMessage(string methodName, object value = null)
    {
        foreach (var c in components.ToArray())
            Engine.Call(c, methodName, value);
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Behaviour : Component { public bool enabled = true; }
public class MonoBehaviour : Behaviour { }
public class Camera : Behaviour { }
public class Renderer : Component { public Material material; }

public class Transform
{
    public Vector3 position;
    public Quaternion rotation;
    public Transform parent;
    /// <summary>
    /// relativeTo is ignored, so the move is always along world axes, unlike Unity, where
    /// Space.Self turns the translation by the object's rotation.
    /// </summary>
    public void Translate(Vector3 translation, Space relativeTo = Space.Self) => position += translation;
    public void Rotate(Vector3 eulers, Space relativeTo = Space.Self) => rotation.eulerAngles += eulers;
    public void Rotate(float x, float y, float z, Space relativeTo = Space.Self) => Rotate(new Vector3(x, y, z));
}

// The engine's loop, for the host: a new scene starts empty; a frame starts the new scripts, updates
// the enabled ones of active objects, then tells each renderer the camera has passed.
public static class Engine
{
    public static List<GameObject> scene = new List<GameObject>();
    static HashSet<Component> started = new HashSet<Component>();
    static int frames;

    public static void NewScene()
    {
        scene.Clear();
        started.Clear();
        Input.touches.Clear();
        frames = 0;
    }

    public static void Frame()
    {
        // Time advances a fixed 1/30 second each frame, not by the real clock as in Unity.
        Time.time = frames++ / 30f;
        var live = scene.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().Where(m => m.enabled).ToList();
        foreach (var m in live.Where(started.Add))
            Call(m, "Start");
        foreach (var m in live.Where(m => m.enabled))
            Call(m, "Update");
        var camera = scene.SelectMany(o => o.components).OfType<Camera>().First();
        foreach (var o in scene.ToArray())
            if (o.activeSelf && !o.passed && o.GetComponent<Renderer>() != null && o.transform.position.z < camera.transform.position.z)
            {
                o.passed = true;
                o.SendMessage("OnBecameInvisible");
            }
    }

    // Calls a script's method by name, private ones too, as the engine does.
    internal static void Call(Component c, string methodName, object value = null)
    {
        var m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
    }
}
