// Plain stand-in for the Unity engine: what the scripts call, a scene and its frame loop.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Scene
{
    public static List<GameObject> objects = new();
    public static List<(float time, System.Action call)> invokes = new();
    static HashSet<MonoBehaviour> started = new();

    //plays frames of 1/50 s
    public static void play(float seconds) {
        for (float played = 0.01f; played < seconds; played += 0.02f) {
            Time.time += Time.deltaTime = 0.02f;
            foreach (MonoBehaviour behaviour in objects.Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray()) {
                if (started.Add(behaviour)) {
                    behaviour.call("Start");
                }
                behaviour.call("Update");
            }
            foreach (var due in invokes.FindAll(i => i.time <= Time.time)) {
                invokes.Remove(due);
                due.call();
            }
        }
    }
}

public class Object
{
    public string name;

    //copies an object with its parts
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
        GameObject copy = new GameObject(original.name);
        (copy.transform.position, copy.transform.rotation) = (position, rotation);
        copy.components.AddRange(original.components.Select(c => (Component)c.MemberwiseClone()));
        copy.components.ForEach(c => c.gameObject = copy);
        foreach (GameObject child in Scene.objects.FindAll(o => o.transform.parent == original.transform)) {
            Instantiate(child, child.transform.position, child.transform.rotation).transform.parent = copy.transform;
        }
        return copy;
    }

    //removes an object
    public static void Destroy(GameObject obj) => Scene.objects.Remove(obj);
}

public class GameObject : Object
{
    public string tag;
    public bool active = true;
    public Transform transform;
    public List<Component> components = new();

    //makes an object in the scene
    public GameObject(string name) {
        this.name = name;
        transform = new Transform { gameObject = this };
        Scene.objects.Add(this);
    }

    //adds a component
    public T AddComponent<T>() where T : Component, new() {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    //the first component of that type
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    //the first object of that name
    public static GameObject Find(string name) => Scene.objects.Find(o => o.name == name);

    //the objects with that tag, oldest first
    public static GameObject[] FindGameObjectsWithTag(string tag) => Scene.objects.Where(o => o.tag == tag).ToArray();
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public class Transform : Component
{
    public Transform parent;
    public Vector3 position;
    public Quaternion rotation;

    //turns it in place around the up axis, the only one used
    public void RotateAround(Vector3 point, Vector3 axis, float angle) => rotation.eulerAngles.y += axis.y * angle;
}

public class MonoBehaviour : Component
{
    //calls a method time seconds later
    public void Invoke(string methodName, float time) => Scene.invokes.Add((Time.time + time, () => call(methodName)));

    //calls a private method, if any
    internal void call(string methodName) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
}

public class BoxCollider : Component
{
    public bool enabled = true;
}

public class AudioSource : Component
{
    public AudioClip clip;
    float end;
    public bool isPlaying => Time.time < end;

    //plays the clip to its end
    public void Play() => end = Time.time + clip.length;
}

public class AudioClip : Object
{
    public float length;
}

public static class Time
{
    public static float time, deltaTime;
}

public struct Vector3
{
    public float x, y, z;
    public static Vector3 up = new(0, 1, 0);

    //makes a vector
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
}

public struct Quaternion
{
    public Vector3 eulerAngles;
    public static Quaternion identity;
}
