// Stand-in for the Unity engine (UnityEngine), a whole engine that is not rebuilt: just enough of a
// scene, its frames and its box physics for the game's scripts to run. Scene is the player's loop,
// which the host runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;

    /// <summary>
    /// A shallow copy: a copied component's fields that refer to other components of the original
    /// keep pointing there, whereas Unity points them at the copy's.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name) { tag = original.tag };
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        foreach (var c in original.components) copy.Add(c.CopyTo(copy));
        return copy;
    }

    public static void Destroy(Object obj)
    {
        // Only a GameObject is removed. A component passed here is ignored, unlike Unity, which
        // removes it from its object.
        if (obj is GameObject g) Scene.destroyed.Add(g);
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    internal Component CopyTo(GameObject g)
    {
        var c = (Component)MemberwiseClone();
        c.gameObject = g;
        return c;
    }
}

public class MonoBehaviour : Component
{
    internal bool started;

    public static void print(object message) => Console.WriteLine(message);

    // Unity calls its messages (Awake, Start, Update, OnCollisionEnter...) private or not.
    internal void Call(string method, params object[] args) =>
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class GameObject : Object
{
    public string tag;
    public Transform transform;
    internal List<Component> components = new List<Component>();

    public GameObject(string name)
    {
        this.name = name;
        transform = new Transform { gameObject = this };
        Scene.objects.Add(this);
    }

    internal Component Add(Component c)
    {
        c.gameObject = this;
        components.Add(c);
        // A prefab is not in the scene, and its scripts get no Awake.
        if (Scene.objects.Contains(this)) (c as MonoBehaviour)?.Call("Awake");
        return c;
    }

    public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
    public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
    public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
    public static GameObject Find(string name) => Scene.objects.FirstOrDefault(g => g.name == name);
    public static GameObject FindWithTag(string tag) => Scene.objects.FirstOrDefault(g => g.tag == tag);

    public void SendMessage(string methodName, SendMessageOptions options)
    {
        foreach (var m in components.OfType<MonoBehaviour>().ToList()) m.Call(methodName);
    }
}

public enum SendMessageOptions { DontRequireReceiver }

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;

    public void Translate(Vector3 translation) => position = new Vector3(position.x + translation.x, position.y + translation.y, position.z + translation.z);
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
}

public struct Vector2
{
    public float x, y;

    public Vector2(float x, float y) { this.x = x; this.y = y; }
    public static Vector2 down => new Vector2(0, -1);
    public static Vector2 operator *(Vector2 v, float f) => new Vector2(v.x * f, v.y * f);
    public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
}

public struct Quaternion { }

public struct Color
{
    public float r, g, b;

    public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; }
}

public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

public struct Touch
{
    public Vector2 position;
    public TouchPhase phase;
}

public static class Input
{
    // This frame's touches, given by the host; the next frame has only those it gives then.
    public static Touch[] touches = new Touch[0];
    public static int touchCount => touches.Length;
    public static Touch GetTouch(int index) => touches[index];
}

public static class Screen { public static int width, height; }

/// <summary>
/// A fixed 1/60 second per frame, unlike Unity's measured frame time.
/// </summary>
public static class Time { public const float deltaTime = 1f / 60; }

public static class Random
{
    static System.Random random = new System.Random();

    public static void InitState(int seed) => random = new System.Random(seed);
    public static int Range(int min, int max) => random.Next(min, max);
}

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public class Material : Object { public Color color; }

public class Renderer : Component
{
    public Material material;
    public Material sharedMaterial { get => material; set => material = value; }
}

public class AudioClip : Object { }

// The stand-in's speaker: a played clip prints its name.
public class AudioSource : Component
{
    public AudioClip clip;

    public void Play() => Console.WriteLine("sound: " + clip.name);
}

public class Collider : Component { public bool isTrigger; }

public class BoxCollider : Collider { public Vector3 size; }

public class Collision { public GameObject gameObject; }

// An orthographic camera: its size is half the screen's height in world units.
public class Camera : Component
{
    public float orthographicSize;

    /// <summary>
    /// The first object with a Camera, unlike Unity, which takes the enabled camera tagged
    /// MainCamera.
    /// </summary>
    public static Camera main => Scene.objects.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

    public Ray ScreenPointToRay(Vector3 position)
    {
        float unit = 2 * orthographicSize / Screen.height;
        Vector3 p = transform.position;
        return new Ray { origin = new Vector3(p.x + (position.x - Screen.width / 2f) * unit, p.y + (position.y - Screen.height / 2f) * unit, p.z) };
    }
}

public struct Ray { public Vector3 origin; }

public struct RaycastHit { public Transform transform; }

public static class Physics
{
    // The ray goes straight into the screen: it hits the first box that holds its point in x and y.
    public static bool Raycast(Ray ray, out RaycastHit hitInfo)
    {
        var box = Scene.objects.Select(g => g.GetComponent<BoxCollider>()).FirstOrDefault(b => b != null
            && Math.Abs(b.transform.position.x - ray.origin.x) * 2 <= b.size.x && Math.Abs(b.transform.position.y - ray.origin.y) * 2 <= b.size.y);
        hitInfo = new RaycastHit { transform = box?.transform };
        return box != null;
    }
}

public static class Scene
{
    public static List<GameObject> objects = new List<GameObject>();
    internal static List<GameObject> destroyed = new List<GameObject>();
    static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();

    // A fresh launch: no objects, no touches, no user signed in.
    public static void Clear()
    {
        objects.Clear();
        destroyed.Clear();
        touching.Clear();
        Input.touches = new Touch[0];
        Social.SignOut();
    }

    static List<MonoBehaviour> Scripts() => objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();

    public static void Frame()
    {
        foreach (var m in Scripts().Where(m => !m.started))
        {
            m.started = true;
            m.Call("Start");
        }
        foreach (var m in Scripts()) m.Call("Update");

        // Physics: boxes that begin to overlap in this step meet.
        var boxes = objects.Select(g => g.GetComponent<BoxCollider>()).Where(b => b != null).ToList();
        var now = new HashSet<(BoxCollider, BoxCollider)>();
        // Any two overlapping boxes meet without a Rigidbody, unlike Unity, which needs one. There
        // are no stay or exit messages.
        for (int i = 0; i < boxes.Count; i++)
            for (int j = i + 1; j < boxes.Count; j++)
                if (Overlap(boxes[i], boxes[j]) && now.Add((boxes[i], boxes[j])) && !touching.Contains((boxes[i], boxes[j])))
                {
                    Meet(boxes[i], boxes[j]);
                    Meet(boxes[j], boxes[i]);
                }
        touching = now;

        foreach (var g in destroyed) objects.Remove(g);
        destroyed.Clear();
        Input.touches = new Touch[0];
    }

    static bool Overlap(BoxCollider a, BoxCollider b)
    {
        Vector3 p = a.transform.position, q = b.transform.position;
        return Math.Abs(p.x - q.x) * 2 < a.size.x + b.size.x && Math.Abs(p.y - q.y) * 2 < a.size.y + b.size.y
            && Math.Abs(p.z - q.z) * 2 < a.size.z + b.size.z;
    }

    static void Meet(BoxCollider self, BoxCollider other)
    {
        foreach (var m in self.gameObject.components.OfType<MonoBehaviour>().ToList())
        {
            if (self.isTrigger || other.isTrigger) m.Call("OnTriggerEnter", other);
            else m.Call("OnCollisionEnter", new Collision { gameObject = other.gameObject });
        }
    }
}
