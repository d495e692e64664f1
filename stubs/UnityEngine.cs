// Stand-in for the Unity engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 up => new(0, 1, 0);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}

public enum Quaternion { identity }
public enum ForceMode { Impulse }
public class RequireComponent(Type type) : Attribute;
public record WaitForSeconds(float seconds);

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class Random { public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min); }

public static class Input
{
    public static string[] keys = [], keysBefore = [];
    public static float GetAxis(string name) => GetButton(name) ? 1 : GetButton("-" + name) ? -1 : 0;
    public static bool GetButton(string name) => keys.Contains(name);
    public static bool GetButtonDown(string name) => keys.Except(keysBefore).Contains(name);
    public static bool GetButtonUp(string name) => keysBefore.Except(keys).Contains(name);
}

public class GameObject
{
    public static List<GameObject> All = [];
    public string name, tag;
    public Vector3 position;
    public Component[] components;
    public GameObject(string name, params Component[] components)
    {
        this.name = name;
        foreach (var c in this.components = components) c.gameObject = c.transform = this;
        All.Add(this);
    }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public bool CompareTag(string tag) => this.tag == tag;
    public static GameObject Find(string name) => All.Find(o => o.name == name);
}

public class Component
{
    public GameObject gameObject, transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) =>
        new(original.name, [.. original.components.Select(c => (Component)c.MemberwiseClone())]) { position = position };
    public static void Destroy(GameObject obj) => GameObject.All.Remove(obj);
}

public class Collider : Component;

/// <summary>
/// Moves the position directly by force times 0.02, unlike Unity, where a force changes velocity.
/// </summary>
public class Rigidbody : Component { public void AddForce(Vector3 force, ForceMode mode) => transform.position += force * 0.02f; }

public class ParticleSystem : Component { public void Play() => Debug.Log("particles on"); public void Stop() => Debug.Log("particles off"); }

/// <summary>
/// Registers with a zero wait, so it first runs at the engine's next coroutine pass; Unity runs it
/// at once up to its first yield.
/// </summary>
public class MonoBehaviour : Component { public void StartCoroutine(IEnumerator routine) => Engine.coroutines[routine] = 0; }

public static class Engine
{
    public static Dictionary<IEnumerator, float> coroutines = [];
    static HashSet<Component> started = [];
    static List<(Collider, Collider)> touching = [];
    static void Send(string message, IEnumerable<Component> components, params object[] args)
    {
        // Finds only non-public methods, unlike Unity, which also calls public ones.
        foreach (var c in components) c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, args);
    }
    public static void Step()
    {
        var components = GameObject.All.SelectMany(o => o.components).ToList();
        Send("Start", components.Where(started.Add));
        Send("FixedUpdate", components);
        var colliders = components.OfType<Collider>();
        var now = (from a in colliders from b in colliders
            let p = a.transform.position let q = b.transform.position
            where a != b && Math.Abs(p.x - q.x) + Math.Abs(p.y - q.y) < 1 select (a, b)).ToList();
        // Only exits are reported; Unity also sends OnTriggerEnter.
        foreach (var (a, b) in touching.Except(now)) Send("OnTriggerExit", a.gameObject.components, b);
        touching = now;
        Send("Update", components);
        foreach (var routine in coroutines.Keys.ToList())
            if ((coroutines[routine] -= 0.02f) < 0.01f && coroutines.Remove(routine) && routine.MoveNext())
                coroutines[routine] = (routine.Current as WaitForSeconds)?.seconds ?? 0;
        Input.keysBefore = Input.keys;
    }
}
