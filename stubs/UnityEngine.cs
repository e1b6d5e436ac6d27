// Stand-in for the Unity engine, which can't run here: only the members that the scripts, the
// example and the tests call. Sound and achievements are written to the console.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        bool destroyed;

        public static implicit operator bool(Object o) => o != null && !o.destroyed;

        public static void Destroy(Object o) => o.destroyed = true;

        // The stand-in loads no scenes, so every object already outlives them.
        public static void DontDestroyOnLoad(Object o) { }
    }

    public class Component : Object
    {
        public GameObject gameObject;
    }

    public class MonoBehaviour : Component { }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();

        public GameObject(string name) { this.name = name; }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            Run(component, "Awake");
            return component;
        }

        public void SendMessage(string methodName)
        {
            foreach (var component in components) Run(component, methodName);
        }

        static void Run(Component component, string methodName) =>
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(component, null);
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static bool HasKey(string key) => ints.ContainsKey(key);
        public static int GetInt(string key) => ints.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("Sound: " + clip.name);
    }

    public static class Social
    {
        public static void ReportProgress(string id, double progress, Action<bool> callback)
        {
            Console.WriteLine($"Achievement {id}: {progress}%");
            callback(true);
        }
    }
}

// Imported by the scripts, which call nothing in them.
namespace UnityEngine.UI { class Placeholder { } }
namespace UnityEngine.SocialPlatforms { class Placeholder { } }
