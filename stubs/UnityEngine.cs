// Stand-in for the Unity engine: runs the scripts; draws, plays and collides nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine;

public class Object {
    public string name;
    internal bool destroyed;
    public static implicit operator bool(Object o) => o != null && !o.destroyed;
    /// <summary>
    /// Removes the object at once and takes only GameObjects; Unity's Destroy waits until the
    /// current frame's updates end.
    /// </summary>
    public static void Destroy(GameObject obj) { obj.destroyed = true; GameObject.all.Remove(obj); }
    public static GameObject Instantiate(GameObject original) {
        var o = new GameObject(original.name + "(Clone)") { transform = (Transform)original.transform.MemberwiseClone(), activeSelf = original.activeSelf };
        foreach (var c in original.components) o.Attach((Component)c.MemberwiseClone());
        return o;
    }
}

public class GameObject : Object {
    public static List<GameObject> all = new();
    public string tag;
    public bool activeSelf = true;
    public Transform transform = new();
    internal List<Component> components = new();
    public GameObject(string name, params Type[] components) {
        this.name = name;
        all.Add(this);
        foreach (var type in components) Attach((Component)Activator.CreateInstance(type));
    }
    internal Component Attach(Component c) { c.gameObject = this; c.routines = new(); components.Add(c); return c; }
    public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    /// <summary>
    /// Only sets the flag; Unity also calls OnEnable and OnDisable on the components.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;
    public void SendMessage(string methodName, object value, SendMessageOptions options) =>
        components.ToList().ForEach(c => c.Send(methodName, value));
    public static GameObject FindGameObjectWithTag(string tag) => all.Find(o => o.activeSelf && o.tag == tag);
    public static GameObject Find(string name) => all.Find(o => o.activeSelf && o.name == name);
    public static void Frame() {
        Time.unscaledTime += .02f;
        Time.time += Time.deltaTime = .02f * Time.timeScale;
        foreach (var o in all.ToArray())
            foreach (var c in o.components.ToArray())
                if (o.activeSelf && !o.destroyed) c.Step();
        Input.down.Clear();
    }
}

public class Component : Object {
    public GameObject gameObject;
    internal bool started;
    internal List<IEnumerator> routines;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public T GetComponentInChildren<T>(bool includeInactive) => GameObject.all
        .Where(o => o.transform.parent == transform && (includeInactive || o.activeSelf))
        .Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
    internal object Send(string message, params object[] args) =>
        GetType().GetMethod(message, Instance | Public | NonPublic)?.Invoke(this, args);
    internal void Step() {
        // Awake, OnEnable and Start all run on the first frame step, whereas Unity runs Awake and
        // OnEnable when the component is created on an active object.
        if (!started) { started = true; Send("Awake"); Send("OnEnable"); Send("Start"); }
        if (Time.timeScale > 0) Send("FixedUpdate");
        Send("Update");
        routines.RemoveAll(r => !(r.Current is WaitForSeconds w && Time.time < w.until) && !r.MoveNext());
    }
}

public class MonoBehaviour : Component {
    public void StartCoroutine(string methodName) {
        var r = (IEnumerator)Send(methodName);
        if (r.MoveNext()) routines.Add(r);
    }
}

public record struct Vector3(float x, float y, float z) {
    public void Scale(Vector3 s) { x *= s.x; y *= s.y; z *= s.z; }
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
}
public record struct Color(float r, float g, float b, float a) { public static Color clear => new(); }
public struct Bounds { public Vector3 size; }
/// <summary>
/// Position is stored apart from the parent, so moving a parent leaves its children in place,
/// unlike Unity.
/// </summary>
public class Transform : Object { public Vector3 position, localScale = new(1, 1, 1); public Transform parent; }
public class WaitForSeconds(float seconds) { internal float until = Time.time + seconds; }
public class Sprite : Object;
public class AudioClip : Object;
public class Collider2D : Component;
public class Collision2D { public GameObject gameObject; }
public class SpriteRenderer : Component { public Color color = new(1, 1, 1, 1); }
public class SpriteMask : Component { public Sprite sprite; public float alphaCutoff; public Bounds bounds; }
public class Camera : Component {
    public float orthographicSize = 5;
    /// <summary>
    /// Throws when no active object is tagged MainCamera; Unity returns null.
    /// </summary>
    public static Camera main => GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
}
public class AudioSource : Component {
    public AudioClip clip;
    public bool isPlaying;
    public void Play() => isPlaying = true;
    public void Pause() => isPlaying = false;
    public void UnPause() => Play();
}
public class Rigidbody2D : Component { public Vector3 velocity; void FixedUpdate() => transform.position += velocity * Time.deltaTime; }
public class AsyncOperation { internal Action activate; public bool allowSceneActivation { set { if (value) activate(); } } }
public enum SendMessageOptions { DontRequireReceiver }
public enum KeyCode { LeftControl }
public static class Time { public static float time, unscaledTime, deltaTime, timeScale = 1; }
public static class Screen { public static int width = 800, height = 600; }
public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }
public static class Mathf { public static float Max(float a, float b) => Math.Max(a, b); }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
public static class Application { public static bool hasQuit; public static void Quit() => hasQuit = true; }
// Set by the example; a press is down for one frame.
public static class Input {
    public static Dictionary<string, float> axes = new();
    public static HashSet<string> held = new(), down = new();
    public static bool GetKey(KeyCode key) => held.Contains(key.ToString());
}
public class RangeAttribute(float min, float max) : Attribute;
public class RequireComponent(Type type) : Attribute;
