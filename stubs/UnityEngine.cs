// Stand-in for the Unity engine and for Unity Ads: only the members the scripts call, and
// Engine.Run, a frame loop that plays the engine's part. It is not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component
    {
        bool started;
        readonly Dictionary<IEnumerator, int> routines = new();

        public void StartCoroutine(IEnumerator routine) => Step(routine);
        public static void print(object message) => Console.WriteLine(message);
        public static void DontDestroyOnLoad(Component target) => target.gameObject.kept = true;

        void Step(IEnumerator routine)
        {
            // A yield of anything but WaitForSeconds waits zero frames here, so a yield null made
            // in Awake, Start or Update resumes in that same frame's Resume pass, where Unity
            // waits a frame.
            if (routine.MoveNext()) routines[routine] = Engine.frame + Engine.Frames((routine.Current as WaitForSeconds)?.seconds ?? 0);
            else routines.Remove(routine);
        }

        internal void Frame()
        {
            // Unity calls Awake as soon as a component is added to an active object; this stub
            // calls Awake and Start together on the object's first frame.
            if (!started) { started = true; Call("Awake"); Call("Start"); }
            Call("Update");
        }

        internal void Resume()
        {
            foreach (var (routine, at) in routines.ToArray()) if (at <= Engine.frame) Step(routine);
        }

        void Call(string name) => GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }

    public class GameObject
    {
        public string name;
        public Transform transform;
        public bool activeSelf { get; private set; } = true;
        internal bool kept;
        internal readonly List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public void SetActive(bool value) => activeSelf = value;
    }

    public class Transform : Component
    {
        public Vector3 eulerAngles;
        readonly List<Transform> children = new();
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        /// <summary>
        /// Unlike Unity, this never removes the transform from a former parent.
        /// </summary>
        public void SetParent(Transform parent) => parent.children.Add(this);
        public void Rotate(Vector3 eulers) => eulerAngles = eulerAngles + eulers;
    }

    public class RectTransform : Transform { }
    public class Sprite { }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 0.02 seconds, unlike Unity's measured frame time.
        /// </summary>
        public static float deltaTime => 0.02f;
    }

    public class WaitForSeconds(float seconds)
    {
        internal readonly float seconds = seconds;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new();
        public static int GetInt(string key) => ints.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class Engine
    {
        internal static readonly List<GameObject> objects = new();
        internal static int frame;

        internal static int Frames(float seconds) => (int)Math.Round(seconds / Time.deltaTime);

        public static void Run(float seconds)
        {
            for (int end = frame + Frames(seconds); frame < end;)
            {
                frame++;
                Each(behaviour => behaviour.Frame());
                Each(behaviour => behaviour.Resume());
            }
        }

        static void Each(Action<MonoBehaviour> act)
        {
            foreach (var behaviour in objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray())
                if (behaviour.gameObject.activeSelf && objects.Contains(behaviour.gameObject)) act(behaviour);
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string activeScene;

        public static void LoadScene(string sceneName)
        {
            activeScene = sceneName;
            Engine.objects.RemoveAll(o => !o.kept);
        }
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool isInitialized { get; private set; }
        public static void Initialize(string gameId) => isInitialized = true;
        public static bool IsReady(string placementId) => isInitialized;

        public static void Show(string placementId, ShowOptions showOptions)
        {
            MonoBehaviour.print("Ad shown: " + placementId);
            // Always reports Finished at once, with no ad played.
            showOptions.resultCallback(ShowResult.Finished);
        }
    }
}
