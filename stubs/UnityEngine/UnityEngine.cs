// A plain stand-in for the Unity engine: only the members that src/ and example/Scene.cs call.
// No physics, rendering or sound.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;
    public bool destroyed;

    /// <summary>
    /// Unity removes the object at the end of the frame, but this stub only sets a flag, and the
    /// object keeps all its components and messages.
    /// </summary>
    public static void Destroy(Object obj) => obj.destroyed = true;
}

public class GameObject : Object
{
    public Transform transform = new();
    private readonly List<Component> components = new();

    public GameObject(string name) => this.name = name;

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() where T : Component => (T) components.Find(component => component is T);

    // The scene is flat, with no parents or children, so both look at the object itself.
    public T GetComponentInChildren<T>() where T : Component => GetComponent<T>();

    public T GetComponentInParent<T>() where T : Component => GetComponent<T>();

    /// <summary>
    /// A method that no component has is skipped silently here, while Unity logs an error by
    /// default when a message has no receiver.
    /// </summary>
    public void SendMessage(string methodName, object value = null)
    {
        foreach (var component in components)
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(component, value == null ? null : new[] { value });
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
}

public class MonoBehaviour : Component
{
}

public class Transform
{
    public Vector3 position;
    public Vector3 localScale = new Vector3(1, 1, 1);
    public Vector3 eulerAngles;

    public void Rotate(float x, float y, float z) =>
        eulerAngles = new Vector3(eulerAngles.x + x, eulerAngles.y + y, (eulerAngles.z + z) % 360);
}

public class Rigidbody : Component
{
    public float mass;
    public Vector3 centerOfMass;
}

public class WheelCollider : Component
{
    public float steerAngle, motorTorque, brakeTorque;
}

public class AudioSource : Component
{
    public bool isPlaying;

    public void Play() => isPlaying = true;
}

public class AnimationState
{
    public float speed = 1;
}

public class Animation : Component
{
    private readonly AnimationState state = new();

    /// <summary>
    /// Every name gives the same state here, while Unity gives null for a clip that does not exist.
    /// </summary>
    public AnimationState this[string name] => state;
}

public class Collision
{
    public GameObject gameObject;
}

public struct Vector2(float x, float y)
{
    public float x = x, y = y;
}

public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;

    public static Vector3 zero => new(0, 0, 0);

    public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
    {
        t = Math.Clamp(t, 0, 1);
        return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
    }
}

public struct Color(float r, float g, float b, float a)
{
    public float r = r, g = g, b = b, a = a;
}

public struct Rect(float x, float y, float width, float height)
{
    public float x = x, y = y, width = width, height = height;
}

public static class Mathf
{
    // A critically damped spring, x(t) = target + (c + d t) e^(-w t), over one deltaTime.
    public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
    {
        float w = 2 / smoothTime, t = Time.deltaTime, c = current - target, d = currentVelocity + w * c;
        var decay = (float) Math.Exp(-w * t);
        currentVelocity = (d - w * (c + d * t)) * decay;
        return target + (c + d * t) * decay;
    }
}

public static class Time
{
    public static float fixedDeltaTime = 0.02f;
    public static float timeScale = 1;
    public static float deltaTime => fixedDeltaTime * timeScale;
}

// The keyboard and mouse are the words of one line of text a frame.
public static class Input
{
    public static string[] words = new string[0];
    private static string[] lastWords = words;

    public static void Frame(string line)
    {
        lastWords = words;
        words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    }

    private static string Value(string name) =>
        Array.Find(words, word => word.StartsWith(name + "="))?.Substring(name.Length + 1);

    private static float Parse(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    public static Vector2? Point(string name)
    {
        var xy = Value(name)?.Split(',');
        return xy == null ? null : new Vector2(Parse(xy[0]), Parse(xy[1]));
    }

    public static float GetAxis(string axisName) => Parse(Value(axisName) ?? "0");

    public static bool GetKey(string name) => Array.IndexOf(words, name) >= 0;

    public static bool GetKeyDown(string name) => GetKey(name) && Array.IndexOf(lastWords, name) < 0;
}

public class GUIStyle
{
    public int fontSize;
}

public static class GUI
{
    public static List<string> shown = new();

    public static bool Button(Rect position, string text, GUIStyle style)
    {
        shown.Add(text);
        var click = Input.Point("click") ?? new Vector2(-1, -1);
        return click.x >= position.x && click.x < position.x + position.width
            && click.y >= position.y && click.y < position.y + position.height;
    }
}

public static class Screen
{
    /// <summary>
    /// These are fixed sizes, unlike Unity, which reports the real window.
    /// </summary>
    public static int width = 1200, height = 800;
}

public static class Application
{
    public static bool quitCalled;

    public static void Quit() => quitCalled = true;
}

public static class RenderSettings
{
    public static Color fogColor = new(0.5f, 0.5f, 0.5f, 1);
    public static float fogDensity = 0.01f;
}

public static class Physics
{
    public static Vector3 gravity = new(0, -9.81f, 0);
}
