// Engine stand-in (not the engine): the host side that runs frames (Host), and the engine's static settings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public static float step = 0.02f;
        public static List<string> Log = new List<string>();
        public static List<string> Levels = new List<string>();
        public static Action<string> LoadScene;

        static readonly List<GameObject> s_Objects = new List<GameObject>();
        static readonly List<KeyValuePair<Object, float>> s_Destroy = new List<KeyValuePair<Object, float>>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly Dictionary<string, MethodInfo> s_Methods = new Dictionary<string, MethodInfo>();
        static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();

        public static void Reset()
        {
            foreach (var go in s_Objects.ToList()) DestroyNow(go);
            s_Objects.Clear(); s_Destroy.Clear(); s_Coroutines.Clear();
            step = 0.02f; Log.Clear(); Levels.Clear(); LoadScene = null;
            Time.Reset(); Input.Reset(); Screen.Reset(); Application.Reset(); RenderSettings.Reset();
            GUI.Reset(); Resources.Reset(); Random.Reset(); Physics.Reset();
        }

        public static void Frame(int count = 1)
        {
            for (int i = 0; i < count; i++) OneFrame();
        }

        static void OneFrame()
        {
            Input.BeginFrame();
            GUI.BeginFrame();
            // deltaTime is the fixed step scaled by timeScale, not measured time, and FixedUpdate
            // runs exactly once per frame, whereas Unity may run it zero or several times.
            Time.deltaTime = step * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.frameCount++;
            foreach (var b in Behaviours(false))
                if (!b.m_Started && Live(b)) { b.m_Started = true; Call(b, "Start"); }
            foreach (var b in Behaviours(true)) if (Live(b)) Call(b, "FixedUpdate");
            Physics.Step();
            foreach (var b in Behaviours(true)) if (Live(b)) Call(b, "Update");
            ResumeCoroutines();
            foreach (var b in Behaviours(true)) if (Live(b)) Call(b, "LateUpdate");
            foreach (var b in Behaviours(true))
                if (Live(b) && b.gameObject.GetComponents(typeof(Camera)).Any(c => ((Camera)c).enabled)) Call(b, "OnPreCull");
            // OnGUI runs once per frame here, while Unity calls it once for each GUI event, so
            // several times in most frames.
            foreach (var b in Behaviours(true)) if (Live(b)) Call(b, "OnGUI");
            GUI.EndFrame();
            foreach (var d in s_Destroy.ToList())
                if (d.Value <= Time.time) { s_Destroy.Remove(d); DestroyNow(d.Key); }
            s_Objects.RemoveAll(g => g.m_Destroyed);
            Input.EndFrame();
        }

        static bool Live(MonoBehaviour b) { return !b.m_Destroyed && b.m_Enabled && b.gameObject.activeInHierarchy; }
        static List<MonoBehaviour> Behaviours(bool started)
        {
            var list = new List<MonoBehaviour>();
            foreach (var go in s_Objects.ToList())
                if (go.activeInHierarchy)
                    foreach (var c in go.m_Components.ToList())
                        if (c is MonoBehaviour mb && mb.m_Enabled && !mb.m_Destroyed && (!started || mb.m_Started)) list.Add(mb);
            return list;
        }
        internal static IEnumerable<MonoBehaviour> AllBehaviours()
        {
            return s_Objects.ToList().Where(g => !g.m_Destroyed).SelectMany(g => g.m_Components.OfType<MonoBehaviour>()).Where(b => !b.m_Destroyed).ToList();
        }

        internal static void Register(GameObject go) { s_Objects.Add(go); }
        internal static IEnumerable<GameObject> Scene() { return s_Objects.Where(g => !g.m_Destroyed); }

        internal static void ScheduleDestroy(Object obj, float when) { s_Destroy.Add(new KeyValuePair<Object, float>(obj, when)); }
        /// <summary>
        /// Only flags are set, and no OnDisable or OnDestroy is called, as Unity would do.
        /// </summary>
        internal static void DestroyNow(Object obj)
        {
            if (Object.IsNull(obj)) return;
            if (obj is GameObject go)
            {
                foreach (var t in go.transform.SelfAndDescendants().ToList())
                {
                    foreach (var c in t.m_GameObject.m_Components) c.m_Destroyed = true;
                    t.m_GameObject.m_Destroyed = true;
                }
                if (go.transform.m_Parent != null) go.transform.m_Parent.m_Children.Remove(go.transform);
                s_Coroutines.RemoveAll(c => c.m_Owner.m_Destroyed);
            }
            else if (obj is Transform tr) DestroyNow(tr.gameObject);
            else if (obj is Component c)
            {
                c.m_Destroyed = true;
                c.gameObject.m_Components.Remove(c);
                s_Coroutines.RemoveAll(k => k.m_Owner == c);
            }
            else obj.m_Destroyed = true;
        }

        internal static Type FindType(string name)
        {
            Type t;
            if (s_Types.TryGetValue(name, out t)) return t;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(x => x != null).ToArray(); }
                t = types.FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x));
                if (t != null) break;
            }
            if (t != null) s_Types[name] = t;
            return t;
        }

        static MethodInfo Method(Type type, string name, bool withParam)
        {
            string key = type.AssemblyQualifiedName + ":" + name + ":" + withParam;
            MethodInfo m;
            if (s_Methods.TryGetValue(key, out m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == (withParam ? 1 : 0) && !x.IsGenericMethod);
            s_Methods[key] = m;
            return m;
        }

        // Engine callbacks: a method of that name with no parameters, public or not.
        internal static void Call(MonoBehaviour b, string name)
        {
            var m = Method(b.GetType(), name, false);
            if (m != null) Invoke(b, m, null);
        }

        // SendMessage: every component of the object with a method of that name; an inactive object gets none.
        internal static bool Deliver(GameObject go, string name, object value)
        {
            bool any = false;
            if (!go.activeInHierarchy) return any;
            foreach (var c in go.m_Components.OfType<MonoBehaviour>().ToList())
            {
                if (c.m_Destroyed) continue;
                var m = Method(c.GetType(), name, true);
                object[] args;
                if (m != null) args = new[] { Convert(value, m.GetParameters()[0].ParameterType) };
                else { m = Method(c.GetType(), name, false); args = null; }
                if (m == null) continue;
                any = true;
                Invoke(c, m, args);
            }
            return any;
        }

        static object Convert(object value, Type type)
        {
            if (value == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type.IsInstanceOfType(value)) return value;
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type)) return System.Convert.ChangeType(value, type);
            return value;
        }

        static void Invoke(MonoBehaviour b, MethodInfo m, object[] args)
        {
            try
            {
                object r = m.Invoke(b, args);
                // Any callback that returns an IEnumerator, Update included, starts a coroutine
                // here; Unity runs only some, such as Start, as coroutines.
                if (r is IEnumerator e) StartCoroutine(b, e);
            }
            catch (TargetInvocationException e) { LogException(e.InnerException ?? e); }
            catch (ArgumentException e) { LogException(e); }
        }

        internal static void LogException(Exception e) { Log.Add(e.GetType().Name + ": " + e.Message); }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { m_Owner = owner, m_Routine = routine };
            s_Coroutines.Add(co);
            Advance(co);
            return co;
        }
        internal static void StopCoroutinesOfInactive() { s_Coroutines.RemoveAll(c => !c.m_Owner.gameObject.activeInHierarchy); }

        static void Advance(Coroutine co)
        {
            bool more;
            try { more = co.m_Routine.MoveNext(); }
            catch (Exception e) { LogException(e); more = false; }
            if (!more) { s_Coroutines.Remove(co); return; }
            object cur = co.m_Routine.Current;
            co.m_ResumeFrame = Time.frameCount + 1;
            // Every yielded value but WaitForSeconds waits just one frame, so a yielded nested
            // coroutine is not waited for to the end as in Unity.
            co.m_ResumeTime = cur is WaitForSeconds w ? Time.time + w.m_Seconds : 0f;
        }

        static void ResumeCoroutines()
        {
            foreach (var co in s_Coroutines.ToList())
            {
                if (!s_Coroutines.Contains(co)) continue;
                if (co.m_Owner.m_Destroyed || !co.m_Owner.gameObject.activeInHierarchy) { s_Coroutines.Remove(co); continue; }
                if (Time.frameCount < co.m_ResumeFrame || Time.time < co.m_ResumeTime - 1e-5f) continue;
                Advance(co);
            }
        }

        internal static Object Clone(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject src = original is Component oc ? oc.gameObject : (GameObject)original;
            var map = new Dictionary<Object, Object>();
            GameObject root = CloneTree(src, null, map);
            root.name = src.name + "(Clone)";
            root.transform.position = position;
            root.transform.rotation = rotation;
            foreach (var pair in map)
                if (pair.Key is Component)
                    CopyFields(pair.Key, pair.Value, map);
            foreach (var pair in map.ToList())
                if (pair.Value is MonoBehaviour mb && mb.gameObject.activeInHierarchy) Call(mb, "Awake");
            return map[original];
        }

        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name) { tag = src.tag, layer = src.layer };
            go.m_Active = src.m_Active;
            map[src] = go;
            map[src.transform] = go.transform;
            if (parent != null) { go.transform.m_Parent = parent; parent.m_Children.Add(go.transform); }
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localRotation = src.transform.localRotation;
            go.transform.localScale = src.transform.localScale;
            foreach (var c in src.m_Components.Skip(1))
            {
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.m_GameObject = go;
                go.m_Components.Add(copy);
                map[c] = copy;
            }
            foreach (var child in src.transform.m_Children.ToList()) CloneTree(child.m_GameObject, go.transform, map);
            return go;
        }

        /// <summary>
        /// All instance fields are copied, private ones included, with references into the cloned
        /// tree redirected to the copies; Unity copies only serialized fields.
        /// </summary>
        static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            if (from is Transform) return;
            if (from is Behaviour b) ((Behaviour)to).m_Enabled = b.m_Enabled;
            for (Type t = from.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(from);
                    Object o = v as Object;
                    Object mapped;
                    if (o != null && map.TryGetValue(o, out mapped)) v = mapped;
                    f.SetValue(to, v);
                }
        }
    }

    public static class Time
    {
        public static float deltaTime, time, timeScale = 1f;
        public static int frameCount;
        internal static void Reset() { deltaTime = 0; time = 0; timeScale = 1f; frameCount = 0; }
    }

    public static class Debug
    {
        public static void Log(object message) { Host.Log.Add(message == null ? "Null" : message.ToString()); }
        /// <summary>
        /// Errors go into the same log as plain messages, with nothing to tell them apart.
        /// </summary>
        public static void LogError(object message) { Log(message); }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, OSXWebPlayer = 3, OSXDashboardPlayer = 4, WindowsWebPlayer = 5,
        WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13
    }

    public static class Screen
    {
        /// <summary>
        /// The screen size is fixed, not the device's as in Unity.
        /// </summary>
        public static int width = 1280, height = 720;
        public static bool showCursor = true;
        internal static void Reset() { width = 1280; height = 720; showCursor = true; }
    }

    public static class Application
    {
        /// <summary>
        /// The platform is Android unless set otherwise, whatever machine runs the code; Unity
        /// reports the real one.
        /// </summary>
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static int loadedLevel;
        public static string loadedLevelName = "";
        public static bool isQuitting;
        internal static void Reset() { platform = RuntimePlatform.Android; loadedLevel = 0; loadedLevelName = ""; isQuitting = false; }

        public static void LoadLevel(int index) { Load(index >= 0 && index < Host.Levels.Count ? Host.Levels[index] : null, index); }
        public static void LoadLevel(string name) { Load(name, Host.Levels.IndexOf(name)); }
        static void Load(string name, int index)
        {
            // The load happens inside the call and destroys every object in the scene; Unity
            // completes it in the next frame and keeps objects marked DontDestroyOnLoad.
            foreach (var go in Host.Scene().ToList()) Host.DestroyNow(go);
            if (Host.LoadScene != null) Host.LoadScene(name);
            loadedLevel = index;
            loadedLevelName = name;
            foreach (var go in Host.Scene().ToList()) Host.Deliver(go, "OnLevelWasLoaded", index);
        }
        public static void Quit()
        {
            // OnApplicationQuit runs and the flag is set, but the program goes on, while Unity
            // shuts the player down.
            foreach (var b in Host.AllBehaviours()) Host.Call(b, "OnApplicationQuit");
            isQuitting = true;
        }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> s_Assets = new Dictionary<string, Object>();
        public static void Add(string path, Object asset) { s_Assets[path] = asset; }
        public static Object Load(string path) { Object o; return path != null && s_Assets.TryGetValue(path, out o) ? o : null; }
        internal static void Reset() { s_Assets.Clear(); }
    }

    public static class RenderSettings
    {
        public static bool fog;
        public static Color fogColor = new Color(0.5f, 0.5f, 0.5f, 1f);
        public static float fogDensity = 0.01f;
        internal static void Reset() { fog = false; fogColor = new Color(0.5f, 0.5f, 0.5f, 1f); fogDensity = 0.01f; }
    }
}
