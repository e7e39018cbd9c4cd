// A stand-in for the Unity engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

    public static Vector3 Normalize(Vector3 v) => v.magnitude > 1e-5f ? v * (1 / v.magnitude) : new();

    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
}

public struct Quaternion { }
public enum ForceMode { Impulse }
public record WaitForSeconds(float seconds);
public static class Input { public static Vector3 mousePosition; }

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);

    // Both ends included
    public static float Range(float min, float max) =>
        min + (max - min) * System.Random.Shared.Next(16777217) / 16777216f;
}

public class Transform { public Vector3 position; }

public class GameObject
{
    public string tag;
    public Transform transform = new();
    internal List<Component> components = [];

    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }

    public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

    public bool CompareTag(string tag) => this.tag == tag;
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var obj = new GameObject { tag = original.tag, transform = { position = position } };
        foreach (var c in original.components)
            obj.components.Add((Component)c.MemberwiseClone());
        obj.components.ForEach(c => c.gameObject = obj);
        Scene.active.Add(obj);
        return obj;
    }

    /// <summary>
    /// Removes the object at once, while Unity delays destruction until after the current update
    /// loop.
    /// </summary>
    public static void Destroy(GameObject obj) => Scene.active.objects.Remove(obj);
}

public class Rigidbody : Component
{
    public Vector3 velocity;
    // Mass 1
    public void AddForce(Vector3 force, ForceMode mode) => velocity += force;
}

public class Collider : Component { public bool enabled = true; }
public class MeshRenderer : Component { public bool enabled = true; }
/// <summary>
/// Play is empty here and in AudioSource, where Unity starts the effect or clip.
/// </summary>
public class ParticleSystem : Component { public void Play() { } }
public class AudioSource : Component { public void Play() { } }

public class Camera
{
    public static Camera main = new();
    // At z = -10, one pixel to a unit
    public Vector3 ScreenToWorldPoint(Vector3 p) => p + new Vector3(0, 0, -10);
}

public class MonoBehaviour : Component
{
    /// <summary>
    /// The routine first runs on the next step of Run, while Unity runs it at once up to its first
    /// yield.
    /// </summary>
    public void StartCoroutine(IEnumerator routine) => Scene.active.routines[routine] = 0;
}

// In place of Unity's player loop
public class Scene
{
    public static Scene active = new();
    public List<GameObject> objects = [];
    internal Dictionary<IEnumerator, float> routines = []; // seconds left to wait

    public void Add(GameObject obj)
    {
        objects.Add(obj);
        // Start runs as soon as the object is added, while Unity calls it just before the object's
        // first frame update.
        Send(obj, "Start");
    }

    public void Run(float seconds)
    {
        for (float t = 0.01f; t < seconds; t += 0.02f)
        {
            foreach (var obj in objects)
                Send(obj, "FixedUpdate");
            foreach (var rb in objects.SelectMany(o => o.components.OfType<Rigidbody>()))
                rb.transform.position += rb.velocity * 0.02f;
            foreach (var r in routines.Keys.ToArray())
                if ((routines[r] -= 0.02f) < 0.001f)
                    if (r.MoveNext())
                        routines[r] = ((WaitForSeconds)r.Current).seconds;
                    else
                        routines.Remove(r);
        }
    }

    static void Send(GameObject obj, string message)
    {
        foreach (var b in obj.components.OfType<MonoBehaviour>())
            b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, null); // Start is private
    }
}
