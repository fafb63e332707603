// A plain stand-in for the Unity engine: only what src/Assets and the example use, and the player loop.
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    public static Vector3 MoveTowards(Vector3 from, Vector3 to, float step) =>
        (to - from).magnitude <= step ? to : from + (to - from) * (step / (to - from).magnitude);
}

public static class Vector2
{
    public static Vector3 zero => default;
}

// Turns about z alone.
public struct Quaternion
{
    float z;
    public Vector3 eulerAngles => new(0, 0, z);
    public static Quaternion Euler(float x, float y, float z) => new() { z = z };
    public static Vector3 operator *(Quaternion q, Vector3 v)
    {
        var (sin, cos) = MathF.SinCos(q.z * MathF.PI / 180);
        return new(v.x * cos - v.y * sin, v.x * sin + v.y * cos, v.z);
    }
}

public class Object
{
    public static List<GameObject> scene = new();

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject { tag = original.tag, radius = original.radius };
        copy.components.AddRange(original.components.Select(c => (Component)c.MemberwiseClone()));
        copy.components.ForEach(c => c.gameObject = copy);
        (copy.transform.position, copy.transform.rotation) = (position, rotation);
        scene.Add(copy);
        return copy;
    }

    /// <summary>
    /// Removes the object at once, where Unity waits until the end of the frame.
    /// </summary>
    public static void Destroy(GameObject obj) => scene.Remove(obj);
    /// <summary>
    /// Throws when no object has a T, where Unity gives null.
    /// </summary>
    public static T FindObjectOfType<T>() => scene.Select(o => o.GetComponent<T>()).First(c => c != null);
}

public class GameObject : Object
{
    public string tag;
    public float radius; // of its circle collider; 0: none
    public Transform transform;
    internal List<Component> components = new();
    public GameObject() => transform = new Transform { gameObject = this };
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
    public Vector3 up => rotation * new Vector3(0, 1, 0);
}

public class Rigidbody2D : Component
{
    public Vector3 velocity;
    public void AddForce(Vector3 force, ForceMode2D mode) => velocity += force; // an impulse on a mass of 1
}

public enum ForceMode2D { Impulse }
public enum KeyCode { Space = ' ' }
public class Collision2D { public GameObject gameObject; }
public class SerializeField : Attribute { }
public class Font { }
public static class Time { public static float deltaTime; }

public static class Input
{
    internal static string keys;
    static int Held(char key) => keys.Contains(key) ? 1 : 0;
    public static float GetAxis(string axis) => axis == "Horizontal" ? Held('d') - Held('a') : Held('w') - Held('s');
    /// <summary>
    /// True on every frame whose line holds the key, where Unity gives true only on the frame the
    /// key goes down.
    /// </summary>
    public static bool GetKeyDown(KeyCode key) => keys.Contains((char)key);
}

public class MonoBehaviour : Component
{
    static HashSet<MonoBehaviour> started = new();

    void Send(string message, params object[] args) =>
        GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);

    // The player loop: one call a frame.
    public static void Frame(float deltaTime, string keys)
    {
        (Time.deltaTime, Input.keys) = (deltaTime, keys);
        var behaviours = scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        var fresh = behaviours.Where(started.Add).ToList();
        fresh.ForEach(b => b.Send("Awake"));
        fresh.ForEach(b => b.Send("Start"));
        behaviours.ForEach(b => b.Send("Update"));
        foreach (var o in scene)
            o.transform.position += (o.GetComponent<Rigidbody2D>()?.velocity ?? default) * deltaTime;
        // Overlapping pairs get OnCollisionEnter2D on every frame they overlap, where Unity sends
        // it only on the first frame of contact.
        var contacts = (from a in scene from b in scene where a != b && a.radius * b.radius > 0
            && (a.transform.position - b.transform.position).magnitude < a.radius + b.radius select (a, b)).ToList();
        foreach (var (a, b) in contacts)
            a.components.OfType<MonoBehaviour>().ToList().ForEach(m => m.Send("OnCollisionEnter2D", new Collision2D { gameObject = b }));
    }
}
