// Stand-in for the Unity engine: only the types and members that src/ uses, plus the engine's own
// part (Engine: frames, clicks and level loads) that the start and the tests drive. Not Unity.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aGone = ReferenceEquals(a, null) || a.destroyed;
            bool bGone = ReferenceEquals(b, null) || b.destroyed;
            return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return this == other as Object; }
        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>
        /// Unlike Unity, where Destroy takes any Object and acts after the current Update loop,
        /// this destroys a GameObject at once: it leaves Engine.objects and compares equal to null
        /// right away.
        /// </summary>
        public static void Destroy(GameObject obj)
        {
            if (obj.destroyed) return;
            obj.destroyed = true;
            Engine.objects.Remove(obj);
            foreach (Component c in obj.components)
            {
                c.Call("OnDestroy");
                c.destroyed = true;
            }
        }

        public static void DontDestroyOnLoad(GameObject target) { target.kept = true; }
    }

    public class GameObject : Object
    {
        public string name;
        public bool active = true;
        internal bool kept;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            // Awake runs here even on an inactive object, whereas Unity calls Awake only once the
            // GameObject is active.
            c.Call("Awake");
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components) if (c is T) return c as T;
            return null;
        }

        // Sees shown objects only.
        public static GameObject Find(string name)
        {
            foreach (GameObject o in Engine.objects) if (o.active && o.name == name) return o;
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public string name { get { return gameObject.name; } }
        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }

        internal void Call(string method)
        {
            MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (m != null) m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class HideInInspector : Attribute { }

    public static class PlayerPrefs
    {
        // Plain text, one "key<TAB>value" a line, in the file that PLAYERPREFS_FILE names, if any.
        public static readonly SortedDictionary<string, string> saved = new SortedDictionary<string, string>();
        static readonly string file = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");

        static PlayerPrefs()
        {
            if (string.IsNullOrEmpty(file) || !File.Exists(file)) return;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] pair = line.Split('\t', 2);
                if (pair.Length == 2) saved[pair[0]] = pair[1];
            }
        }

        public static bool HasKey(string key) { return saved.ContainsKey(key); }
        public static string GetString(string key) { return HasKey(key) ? saved[key] : ""; }
        /// <summary>
        /// Each write reaches the file at once, whereas Unity writes PlayerPrefs to disk on quit or
        /// on PlayerPrefs.Save.
        /// </summary>
        public static void SetString(string key, string value) { saved[key] = value; Save(); }
        public static void SetInt(string key, int value) { SetString(key, value.ToString()); }
        public static void DeleteAll() { saved.Clear(); Save(); }

        /// <summary>
        /// Ints are kept as text, so GetInt reads back a number set with SetString, where Unity
        /// keeps the type and gives the default 0.
        /// </summary>
        public static int GetInt(string key)
        {
            int value;
            return int.TryParse(GetString(key), out value) ? value : 0;
        }

        static void Save()
        {
            if (string.IsNullOrEmpty(file)) return;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in saved) lines.Add(pair.Key + "\t" + pair.Value);
            File.WriteAllLines(file, lines);
        }
    }

    public static class Application
    {
        // What each level holds, as its scene would: filled by the start.
        public static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
        public static string loadedLevelName;
        internal static string pending;

        // As in Unity, the load happens at the next frame, after the running handlers.
        public static void LoadLevel(string name) { pending = name; }
    }

    // The engine's loop, which Unity runs itself.
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();

        public static void Frame()
        {
            if (Application.pending != null)
            {
                string level = Application.pending;
                Application.pending = null;
                Unload(false);
                Application.loadedLevelName = level;
                Action build;
                if (Application.levels.TryGetValue(level, out build)) build();
            }
            foreach (MonoBehaviour b in Behaviours())
            {
                if (Live(b) && !b.started) { b.started = true; b.Call("Start"); }
            }
            foreach (MonoBehaviour b in Behaviours())
            {
                if (Live(b) && b.started) b.Call("Update");
            }
        }

        // Delivers a click to the shown object of that name; false when there is none.
        public static bool Click(string name)
        {
            GameObject o = GameObject.Find(name);
            if (o == null) return false;
            foreach (Component c in o.components.ToArray())
            {
                IPointerClickHandler h = c as IPointerClickHandler;
                if (h != null && o.active && !o.destroyed) h.OnPointerClick(new PointerEventData());
            }
            return true;
        }

        // Ends the launch: every object goes, those kept by DontDestroyOnLoad last.
        public static void Quit()
        {
            Unload(false);
            Unload(true);
            Application.pending = null;
        }

        static void Unload(bool kept)
        {
            foreach (GameObject o in objects.ToArray()) if (kept || !o.kept) Object.Destroy(o);
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject o in objects.ToArray())
                foreach (Component c in o.components) if (c is MonoBehaviour) list.Add(c as MonoBehaviour);
            return list;
        }

        // Start and Update run on enabled components of shown objects only.
        static bool Live(MonoBehaviour b) { return b.enabled && b.gameObject.active && !b.gameObject.destroyed; }
    }
}
