// A plain stand-in for the Unity engine, which can't run here: only what the scripts call and
// what the host (example/Program.cs) needs. It is the screen and the speaker: each animation
// played, sound played and colour shown prints one line, "<dspTime> <object's name>: <what>".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        protected void Show(object what)
        {
            Console.WriteLine($"{AudioSettings.dspTime:F3} {gameObject.name}: {what}");
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject : Object
    {
        public static List<GameObject> scene = new List<GameObject>();
        List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        public static GameObject Find(string name)
        {
            return scene.Find(o => o.name == name);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // Calls the method, private ones too, on each component: how the host sends Awake,
        // Start and Update.
        public void SendMessage(string methodName)
        {
            foreach (var component in components)
            {
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            }
        }
    }

    public class Animator : Component
    {
        Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetFloat(string name, float value)
        {
            floats[name] = value;
        }

        public float GetFloat(string name)
        {
            return floats[name];
        }

        public void Play(string stateName)
        {
            Show(stateName);
        }
    }

    public class AudioSource : Component
    {
        public void Play()
        {
            Show("sound");
        }
    }

    public class SpriteRenderer : Component
    {
        Color shown = Color.white;

        public Color color
        {
            get { return shown; }
            set
            {
                if (value != shown)
                {
                    Show(value);
                }
                shown = value;
            }
        }
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color red => new Color(1, 0, 0, 1);
        public static Color white => new Color(1, 1, 1, 1);
    }

    // The audio clock, in seconds; the host advances it.
    public static class AudioSettings
    {
        public static double dspTime;
    }

    public static class Input
    {
        // The key that the host presses in this frame, or null.
        public static string keyDown;

        public static bool GetKeyDown(string name)
        {
            return name == keyDown;
        }
    }
}

namespace UnityEngine.Animations
{
}
