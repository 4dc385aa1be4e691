// Stand-in for the Unity engine: only what src/ and Program.cs call. The console is its screen and speaker.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class Object { public string name; }

    public class Component : Object
    {
        public GameObject gameObject;
        public string tag => gameObject.tag;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class GameObject : Object
    {
        public string tag;
        /// <summary>
        /// A writable field here, set directly by Program.cs; in Unity activeSelf is read-only and
        /// changes only through SetActive.
        /// </summary>
        public bool activeSelf = true;
        public Transform transform;
        List<Component> components = new();
        public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); }
        public void SetActive(bool value)
        {
            if (value != activeSelf) Console.WriteLine(name + (value ? " shown" : " hidden"));
            activeSelf = value;
        }
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this, name = name };
            components.Add(component);
            return component;
        }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        /// <summary>
        /// A missing method is skipped silently here, whereas Unity's SendMessage logs an error by
        /// default when nothing receives it.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>())
                behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(behaviour, value == null ? null : new[] { value });
        }
    }

    public class Transform : Component { public Transform parent; }
    public class Collider : Component { }
    public class Sprite : Object { }

    public class AudioSource : Component
    {
        float level = 1;
        public void Play() => Console.WriteLine(name + " plays");
        public float volume { get => level; set { if (value != level) Console.WriteLine(name + " volume " + value); level = value; } }
    }

    public class MonoBehaviour : Component
    {
        static List<(IEnumerator routine, float due)> waiting = new();
        static float now;
        public void StartCoroutine(IEnumerator routine) => Resume(routine);
        static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext()) waiting.Add((routine, now + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }
        public static void print(object message) => Console.WriteLine(message);
        // Moves game time on by a frame, resumes the routines due and says whether any still waits.
        public static bool Frame(float seconds)
        {
            now += seconds * Time.timeScale;
            foreach (var wait in waiting.FindAll(wait => wait.due <= now))
            {
                waiting.Remove(wait);
                Resume(wait.routine);
            }
            return waiting.Count > 0;
        }
    }

    public class WaitForSeconds { public float seconds; public WaitForSeconds(float seconds) => this.seconds = seconds; }

    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
    public static class Cursor { public static bool visible; }
    public static class Time { public static float timeScale = 1; }
    public static class Application { public static void OpenURL(string url) => Console.WriteLine("Opening " + url); }

    public static class PlayerPrefs
    {
        const string Saved = "PlayerPrefs.txt";
        static Dictionary<string, int> values = File.Exists(Saved)
            ? File.ReadAllLines(Saved).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
            : new();
        public static int GetInt(string key, int defaultValue) => values.GetValueOrDefault(key, defaultValue);
        public static void SetInt(string key, int value) => values[key] = value;
        /// <summary>
        /// Values reach the file only through Save here, while Unity also writes them when the
        /// application quits.
        /// </summary>
        public static void Save() => File.WriteAllLines(Saved, values.Select(pair => pair.Key + "=" + pair.Value));
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        string shown;
        public string text { get => shown; set { Console.WriteLine(name + ": " + value); shown = value; } }
    }

    public class Image : Component
    {
        public Sprite sprite;
        public void SetNativeSize() => Console.WriteLine(name + " shows " + sprite.name);
    }

    /// <summary>
    /// Defaults to false here, while Unity's Selectable starts out interactable.
    /// </summary>
    public class Button : Component { public bool interactable; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager { public static void LoadScene(string sceneName) => Console.WriteLine("Loading scene " + sceneName); }
}
