// Stand-in for the Unity engine: only what the scripts and scene call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public enum KeyCode { None, A, D, W, Escape }

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 forward => new(0, 0, 1);
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
}

public struct Quaternion
{
    public static Quaternion identity;
}

public static class Time
{
    public static float deltaTime, timeScale = 1;
}

public static class Input
{
    public static HashSet<KeyCode> down = new();
    public static bool GetKeyDown(KeyCode key) => down.Contains(key);
}

public static class Random
{
    static System.Random r = new();
    public static void InitState(int seed) => r = new(seed);
    public static float Range(float min, float max) => min + (float)r.NextDouble() * (max - min);
    public static int Range(int min, int max) => r.Next(min, max);
}

public static class Application
{
    public static bool quit;
    public static void Quit() => quit = true;
}

public class Object
{
    public string name;
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        GameObject copy = new(original.name) { tag = original.tag };
        copy.transform.position = position;
        copy.components.AddRange(original.components.Where(c => c != original.transform).Select(c => (Component)c.MemberwiseClone()));
        copy.components.ForEach(c => c.gameObject = copy);
        foreach (Transform child in original.transform.children)
        {
            Instantiate(child.gameObject, child.position, rotation).transform.SetParent(copy.transform);
        }
        copy.SendMessage("Awake");
        return copy;
    }
    /// <summary>
    /// Removes the object at once, whereas Unity delays destruction until after the current Update
    /// loop; Frame's scene.Contains check skips objects removed earlier in the same frame.
    /// </summary>
    public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);
}

public class GameObject : Object
{
    public static List<GameObject> scene = new();
    static HashSet<(Collider, Collider)> contacts = new();
    internal List<Component> components = new();
    public string tag;
    public bool activeSelf = true;
    public Transform transform;
    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        scene.Add(this);
    }
    public void SetActive(bool value) => Console.WriteLine(name + ((activeSelf = value) ? " shown" : " hidden"));
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new()
    {
        T c = new T { gameObject = this };
        components.Add(c);
        Call(c, "Awake");
        return c;
    }
    public void SendMessage(string method, params object[] args)
    {
        foreach (Component c in components)
        {
            Call(c, method, args);
        }
    }
    static void Call(Component c, string method, params object[] args) => c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args);
    public static GameObject Find(string name) => scene.Find(g => g.activeSelf && g.name == name);
    public static GameObject FindGameObjectWithTag(string tag) => scene.Find(g => g.activeSelf && g.tag == tag);
    public static void Frame(float seconds)
    {
        Time.deltaTime = seconds * Time.timeScale;
        foreach (GameObject g in scene.ToArray().Where(g => g.activeSelf && scene.Contains(g)))
        {
            g.SendMessage("Update");
        }
        Collider[] colliders = scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<Collider>()).ToArray();
        foreach (Collider a in colliders)
        {
            foreach (Collider b in colliders.Where(b => b != a))
            {
                Vector3 p = a.transform.position, q = b.transform.position;
                float r = (a.size + b.size) / 2;
                // Contacts are box overlaps using half the summed sizes, reported once per ordered
                // pair until they separate; Unity's rule that a trigger pair needs a Rigidbody is
                // not modelled.
                if (Math.Abs(p.x - q.x) >= r || Math.Abs(p.y - q.y) >= r || Math.Abs(p.z - q.z) >= r)
                {
                    contacts.Remove((a, b));
                }
                else if (contacts.Add((a, b)))
                {
                    a.gameObject.SendMessage("OnTriggerEnter", b);
                }
            }
        }
        Input.down.Clear();
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public bool CompareTag(string tag) => gameObject.tag == tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }

public class Transform : Component
{
    public Vector3 position;
    public List<Transform> children = new();
    public void Translate(Vector3 v) => position = new(position.x + v.x, position.y + v.y, position.z + v.z);
    public Transform Find(string name) => children.Find(c => c.gameObject.name == name);
    /// <summary>
    /// Only adds to the new parent's list: unlike Unity, the child is not taken from an earlier
    /// parent and does not move with this one.
    /// </summary>
    public void SetParent(Transform parent) => parent.children.Add(this);
}

public class Collider : Component
{
    public float size = 1;
}

public class Camera : Component
{
    public static Camera main;
}

public class AudioClip : Object { }

public class Animator : Component
{
    public string trigger;
    public Dictionary<string, Vector3> poses = new();
    public void SetTrigger(string name)
    {
        trigger = name;
        Console.WriteLine(gameObject.name + ": " + name);
        if (poses.TryGetValue(name, out Vector3 pose))
        {
            transform.position = pose;
        }
    }
}

public class AudioSource : Component
{
    public void PlayOneShot(AudioClip clip, float volume) => Console.WriteLine(gameObject.name + " plays " + clip.name);
}
