// Stand-in for the Unity engine: only what the scripts and the host call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public record struct Vector2(float x, float y);

public record struct Vector3(float x, float y, float z)
{
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
}

public struct Quaternion { public static Quaternion identity; }

public record struct Rect(float x, float y, float width, float height);

public class Object
{
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
    {
        var prefab = (GameObject)original;
        var copy = new GameObject(prefab.name + "(Clone)");
        copy.components = prefab.components.Select(c => (Component)c.MemberwiseClone()).ToList();
        copy.components.ForEach(c => c.gameObject = copy);
        copy.transform.position = position;
        return copy;
    }

    /// <summary>
    /// Removes the object at once, whereas Unity delays destruction until after the current update
    /// loop.
    /// </summary>
    public static void Destroy(Object obj) => GameObject.scene.Remove((GameObject)obj);
}

public class GameObject : Object
{
    public static List<GameObject> scene = new();
    public string name;
    public List<Component> components;

    public GameObject(string name, params Type[] components)
    {
        this.name = name;
        this.components = components.Prepend(typeof(Transform)).Select(t => (Component)Activator.CreateInstance(t)).ToList();
        this.components.ForEach(c => c.gameObject = this);
        scene.Add(this);
    }

    public Transform transform => GetComponent<Transform>();
    public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject Find(string name) => scene.Find(o => o.name == name);

    public void SendMessage(string method, params object[] args)
    {
        // Only public methods are found, and a missing receiver is skipped silently, whereas Unity
        // also calls non-public methods and by default logs an error when nothing receives the
        // message.
        foreach (var c in components)
            c.GetType().GetMethod(method)?.Invoke(c, args);
    }

    public override string ToString() => name;
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public Rigidbody2D rigidbody2D => gameObject.rigidbody2D;
}

public class Transform : Component { public Vector3 position; }
public class MonoBehaviour : Component { }
public class Collider2D : Component { }
public class Collision2D { public GameObject gameObject; }

public class Rigidbody2D : Component
{
    public Vector2 velocity;

    // one 0.02 s step, mass 1
    public void AddForce(Vector2 force) => velocity = new(velocity.x + force.x * 0.02f, velocity.y + force.y * 0.02f);
}

public class Camera : Component
{
    public static Camera main => GameObject.Find("Main Camera").GetComponent<Camera>();
    public Vector3 ScreenToViewportPoint(Vector3 p) => new(p.x / Screen.width, p.y / Screen.height, p.z);
}

public static class Screen { public static int width = 800, height = 600; }
public static class Input { public static Vector3 mousePosition; public static bool click; }

public static class Mathf
{
    public static float Sin(float f) => MathF.Sin(f);
    public static float Cos(float f) => MathF.Cos(f);
}

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class GUI
{
    public static void Label(Rect position, string text) => Console.WriteLine(text);

    public static bool Button(Rect position, string text)
    {
        Console.WriteLine("[" + text + "]");
        float x = Input.mousePosition.x - position.x, y = Screen.height - Input.mousePosition.y - position.y;
        return Input.click && x >= 0 && x <= position.width && y >= 0 && y <= position.height;
    }
}

public static class Application
{
    public static Action<string> loader;

    public static void LoadLevel(string name) { GameObject.scene.Clear(); loader(name); }
}
