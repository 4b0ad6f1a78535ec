// A stand-in for the Unity engine, for the Star scripts: no physics or rendering; the host raises collisions.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
    public static List<GameObject> objects = new();
    public static string loaded;
    public static bool quit;
    internal static List<(MonoBehaviour behaviour, string method, float at)> invokes = new();
    static HashSet<MonoBehaviour> started = new();

    public static void Load(string scene)
    {
        loaded = scene;
        objects.Clear();
        invokes.Clear();
    }

    public static void Frame(float deltaTime, bool click = false)
    {
        Time.deltaTime = deltaTime;
        Time.time += deltaTime;
        Input.click = click;
        foreach (var b in objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
        {
            if (started.Add(b))
                b.Send("Start");
            b.Send("Update");
        }
        foreach (var i in invokes.Where(i => i.at <= Time.time).ToList())
        {
            invokes.Remove(i);
            i.behaviour.Send(i.method);
        }
    }

    public static void Collide(GameObject a, GameObject b)
    {
        foreach (var (target, other) in new[] { (a, b), (b, a) })
            foreach (var m in target.components.OfType<MonoBehaviour>().ToList())
                m.Send("OnCollisionEnter2D", new Collision2D { gameObject = other });
    }
}

public class Object
{
    /// <summary>
    /// Removes the object at once, where Unity destroys it after the current update loop.
    /// </summary>
    public static void Destroy(GameObject obj) => Engine.objects.Remove(obj);

    /// <summary>
    /// Ignores rotation and the name, unlike Unity, and copies components shallowly.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(null) { tag = original.tag };
        copy.transform.position = position;
        foreach (var c in original.components.Where(c => c is not Transform))
            copy.Add((Component)c.MemberwiseClone());
        return copy;
    }
}

public class GameObject : Object
{
    public string tag;
    public Transform transform;
    internal List<Component> components = new();

    /// <summary>
    /// The name is ignored here; Unity stores it.
    /// </summary>
    public GameObject(string name)
    {
        transform = AddComponent<Transform>();
        Engine.objects.Add(this);
    }

    public T AddComponent<T>() where T : Component, new() => Add(new T());

    internal T Add<T>(T component) where T : Component
    {
        component.gameObject = this;
        components.Add(component);
        (component as MonoBehaviour)?.Send("Awake");
        return component;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
    public bool CompareTag(string tag) => gameObject.tag == tag;
}

public class Behaviour : Component { public bool enabled = true; }

public class MonoBehaviour : Behaviour
{
    public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));

    internal void Send(string message, params object[] args) =>
        GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class Transform : Component
{
    public Vector3 position;
    float angle; // radians about Vector3.forward

    public Vector3 right { get => Direction(angle); set => angle = MathF.Atan2(value.y, value.x); }
    public Vector3 up => Direction(angle + MathF.PI / 2);

    public void RotateAround(Vector3 point, Vector3 axis, float angle)
    {
        // Only axis.z is used, as a factor on angle, so an axis without z does nothing; Unity
        // rotates about the whole normalized axis.
        float a = angle * axis.z * MathF.PI / 180, x = position.x - point.x, y = position.y - point.y;
        position = new(point.x + x * MathF.Cos(a) - y * MathF.Sin(a), point.y + x * MathF.Sin(a) + y * MathF.Cos(a), position.z);
        this.angle += a;
    }

    static Vector3 Direction(float angle) => new(MathF.Cos(angle), MathF.Sin(angle), 0);
}

/// <summary>
/// enabled has no effect in this stub, as Engine.Collide sends hits regardless, where a disabled
/// Unity collider stops them.
/// </summary>
public class Collider2D : Behaviour { }

public class Rigidbody2D : Component
{
    public bool simulated;
    public Vector3 force; // the sum of AddForce, for the host
    /// <summary>
    /// Only sums the force into the field; Unity moves the body.
    /// </summary>
    public void AddForce(Vector2 force) => this.force += force;
}

public class Collision2D
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public struct Vector2(float x, float y)
{
    public float x = x, y = y;
    public static Vector2 operator -(Vector2 a, Vector2 b) => new(a.x - b.x, a.y - b.y);
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
}

public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;
    public static Vector3 forward => new(0, 0, 1);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
    public override string ToString() => $"({x:0.00}, {y:0.00})";
}

public struct Quaternion { public static Quaternion identity => new(); }

public static class Time { public static float deltaTime, time; }

public static class Input
{
    internal static bool click;
    public static bool GetMouseButtonDown(int button) => button == 0 && click;
}

public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class Application { public static void Quit() => Engine.quit = true; }
