// Engine stand-in (not the engine): objects, components, behaviours and messages, written from the scripts' calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }
    public enum Space { World = 0, Self = 1 }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0, m_Type1, m_Type2;
        public RequireComponent(Type t) { m_Type0 = t; }
        public RequireComponent(Type t, Type t1) { m_Type0 = t; m_Type1 = t1; }
        public RequireComponent(Type t, Type t1, Type t2) { m_Type0 = t; m_Type1 = t1; m_Type2 = t2; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    public class Object
    {
        string m_Name = "";
        internal bool m_Destroyed;

        public virtual string name { get { return m_Name; } set { m_Name = value; } }

        internal static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_Destroyed; }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object ? this == (Object)o : (o == null && IsNull(this)); }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            Host.ScheduleDestroy(obj, Time.time + t);
        }
        public static void DestroyObject(Object obj) { Destroy(obj); }

        /// <summary>
        /// An Object that is neither a GameObject nor a Component is returned as it is, not copied,
        /// unlike Unity, which clones any Object passed to Instantiate.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            if (original is GameObject go) return Host.Clone(original, go.transform.position, go.transform.rotation);
            if (original is Component c) return Host.Clone(original, c.transform.position, c.transform.rotation);
            return original;
        }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            return Host.Clone(original, position, rotation);
        }

        public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
        public static Object[] FindObjectsOfType(Type type)
        {
            var list = new List<Object>();
            foreach (var go in Host.Scene())
                if (go.activeInHierarchy)
                    foreach (var c in go.m_Components)
                        if (type.IsInstanceOfType(c) && !c.m_Destroyed) list.Add(c);
            return list.ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_Active = true;
        public string tag = "Untagged";
        public int layer;

        public GameObject(string name)
        {
            this.name = name;
            var t = new Transform();
            t.m_GameObject = this;
            m_Components.Add(t);
            Host.Register(this);
        }

        public Transform transform { get { return (Transform)m_Components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return m_Active; } }
        public bool activeInHierarchy
        {
            get
            {
                if (m_Destroyed) return false;
                for (Transform t = transform; t != null; t = t.m_Parent)
                    if (!t.m_GameObject.m_Active) return false;
                return true;
            }
        }
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
        public void SetActive(bool value)
        {
            m_Active = value;
            if (!value) Host.StopCoroutinesOfInactive();
        }
        public void SetActiveRecursively(bool state)
        {
            foreach (var t in transform.SelfAndDescendants()) t.m_GameObject.m_Active = state;
            if (!state) Host.StopCoroutinesOfInactive();
        }

        public Component AddComponent(string className)
        {
            Type t = Host.FindType(className);
            if (t == null) { Debug.LogError("AddComponent: class '" + className + "' does not exist"); return null; }
            return AddComponent(t);
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var req in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                    if (req != null && GetComponent(req) == null) AddComponent(req);
            if ((typeof(Rigidbody).IsAssignableFrom(type) || typeof(CharacterController).IsAssignableFrom(type) || typeof(Camera).IsAssignableFrom(type))
                && m_Components.Any(c => !c.m_Destroyed && c.GetType() == type))
            {
                Debug.LogError("Can't add component '" + type.Name + "' to " + name + " because such a component is already added to the game object!");
                return null;
            }
            var comp = (Component)Activator.CreateInstance(type, true);
            comp.m_GameObject = this;
            m_Components.Add(comp);
            if (comp is MonoBehaviour mb) Host.Call(mb, "Awake");
            return comp;
        }

        public Component GetComponent(Type type) { return m_Components.FirstOrDefault(c => !c.m_Destroyed && type.IsInstanceOfType(c)); }
        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
        public Component GetComponent(string type) { return m_Components.FirstOrDefault(c => !c.m_Destroyed && c.GetType().Name == type); }
        /// <summary>
        /// Inactive descendants are searched too, unlike Unity's GetComponentInChildren(Type),
        /// which returns a component only from an active game object.
        /// </summary>
        public Component GetComponentInChildren(Type type)
        {
            foreach (var t in transform.SelfAndDescendants())
            {
                var c = t.m_GameObject.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }
        public Component[] GetComponents(Type type) { return m_Components.Where(c => !c.m_Destroyed && type.IsInstanceOfType(c)).ToArray(); }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!Host.Deliver(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        public void SendMessageUpwards(string methodName) { SendMessageUpwards(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessageUpwards(string methodName, object value) { SendMessageUpwards(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
        {
            bool any = false;
            for (Transform t = transform; t != null; t = t.m_Parent) any |= Host.Deliver(t.m_GameObject, methodName, value);
            if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>
        /// Compares the whole name only, with no path lookup, whereas Unity treats a name
        /// containing '/' as a path through the hierarchy.
        /// </summary>
        public static GameObject Find(string name) { return Host.Scene().FirstOrDefault(g => g.activeInHierarchy && g.name == name); }
        /// <summary>
        /// Here and in FindGameObjectsWithTag, a tag that is not defined just finds nothing, unlike
        /// Unity, which throws for an undefined tag.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) { return Host.Scene().FirstOrDefault(g => g.activeInHierarchy && g.tag == tag); }
        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
        public static GameObject[] FindGameObjectsWithTag(string tag) { return Host.Scene().Where(g => g.activeInHierarchy && g.tag == tag).ToArray(); }

        public Camera camera { get { return GetComponent<Camera>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Light light { get { return GetComponent<Light>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
    }

    public class Component : Object
    {
        internal GameObject m_GameObject;
        public GameObject gameObject { get { return m_GameObject; } }
        public Transform transform { get { return m_GameObject.transform; } }
        public override string name { get { return m_GameObject.name; } set { m_GameObject.name = value; } }
        public string tag { get { return m_GameObject.tag; } set { m_GameObject.tag = value; } }
        public bool active { get { return m_GameObject.active; } set { m_GameObject.active = value; } }

        public Component GetComponent(Type type) { return m_GameObject.GetComponent(type); }
        public T GetComponent<T>() where T : Component { return m_GameObject.GetComponent<T>(); }
        public Component GetComponent(string type) { return m_GameObject.GetComponent(type); }
        public Component GetComponentInChildren(Type type) { return m_GameObject.GetComponentInChildren(type); }
        public Component[] GetComponents(Type type) { return m_GameObject.GetComponents(type); }
        public void SendMessage(string methodName) { m_GameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { m_GameObject.SendMessage(methodName, value); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { m_GameObject.SendMessage(methodName, value, options); }
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options) { m_GameObject.SendMessageUpwards(methodName, value, options); }

        public Camera camera { get { return m_GameObject.camera; } }
        public AudioSource audio { get { return m_GameObject.audio; } }
        public Light light { get { return m_GameObject.light; } }
        public GUITexture guiTexture { get { return m_GameObject.guiTexture; } }
        public GUIText guiText { get { return m_GameObject.guiText; } }
        public Rigidbody rigidbody { get { return m_GameObject.rigidbody; } }
        public Renderer renderer { get { return m_GameObject.renderer; } }
        public Collider collider { get { return m_GameObject.collider; } }
        public ParticleEmitter particleEmitter { get { return m_GameObject.particleEmitter; } }
        public Animation animation { get { return m_GameObject.animation; } }
    }

    public class Behaviour : Component
    {
        internal bool m_Enabled = true;
        /// <summary>
        /// Setting enabled only stores the flag in this stub, whereas Unity also calls OnEnable or
        /// OnDisable on the behaviour when the value changes.
        /// </summary>
        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
    }

    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_Owner;
        internal IEnumerator m_Routine;
        internal float m_ResumeTime;
        internal int m_ResumeFrame;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_Started;
        public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine); }
        public static void print(object message) { Debug.Log(message); }
    }

    public sealed class Transform : Component
    {
        internal Transform m_Parent;
        internal readonly List<Transform> m_Children = new List<Transform>();
        Vector3 m_LocalPosition;
        Quaternion m_LocalRotation = Quaternion.identity;
        Vector3 m_LocalScale = Vector3.one;

        internal Transform() { }

        public Vector3 localPosition { get { return m_LocalPosition; } set { m_LocalPosition = value; } }
        public Quaternion localRotation { get { return m_LocalRotation; } set { m_LocalRotation = value; } }
        public Vector3 localScale { get { return m_LocalScale; } set { m_LocalScale = value; } }
        public Vector3 localEulerAngles { get { return m_LocalRotation.eulerAngles; } set { m_LocalRotation = Quaternion.Euler(value); } }

        public Vector3 position
        {
            get { return m_Parent == null ? m_LocalPosition : m_Parent.TransformPoint(m_LocalPosition); }
            set { m_LocalPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return m_Parent == null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation; }
            set { m_LocalRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 lossyScale { get { return m_Parent == null ? m_LocalScale : Vector3.Scale(m_Parent.lossyScale, m_LocalScale); } }
        public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
        public Vector3 right { get { return rotation * Vector3.right; } }
        public Vector3 up { get { return rotation * Vector3.up; } }

        public Transform parent
        {
            get { return m_Parent; }
            set
            {
                for (Transform t = value; t != null; t = t.m_Parent)
                    if (t == this) { Debug.LogError("Cannot make " + name + " a child of itself or of its own child."); return; }
                Vector3 p = position; Quaternion r = rotation;
                if (m_Parent != null) m_Parent.m_Children.Remove(this);
                m_Parent = value;
                if (value != null) value.m_Children.Add(this);
                position = p; rotation = r;
            }
        }
        public Transform root { get { Transform t = this; while (t.m_Parent != null) t = t.m_Parent; return t; } }
        internal IEnumerable<Transform> SelfAndDescendants()
        {
            yield return this;
            foreach (var c in m_Children.ToList())
                foreach (var d in c.SelfAndDescendants()) yield return d;
        }

        public Transform Find(string n)
        {
            Transform t = this;
            foreach (var part in n.Split('/'))
            {
                t = t.m_Children.FirstOrDefault(c => !c.m_GameObject.m_Destroyed && c.name == part);
                if (t == null) return null;
            }
            return t;
        }
        public Transform FindChild(string n) { return Find(n); }

        public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 v = Quaternion.Inverse(rotation) * (p - position), s = lossyScale;
            return new Vector3(s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
        }
        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

        // Along the local axes.
        public void Translate(float x, float y, float z) { position += TransformDirection(new Vector3(x, y, z)); }

        public void Rotate(Vector3 euler) { Rotate(euler, Space.Self); }
        public void Rotate(Vector3 euler, Space relativeTo)
        {
            Quaternion q = Quaternion.Euler(euler);
            if (relativeTo == Space.Self) m_LocalRotation = m_LocalRotation * q;
            else rotation = q * rotation;
        }
        public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z), Space.Self); }
        public void Rotate(float x, float y, float z, Space relativeTo) { Rotate(new Vector3(x, y, z), relativeTo); }

        public void LookAt(Transform target) { LookAt(target.position); }
        public void LookAt(Vector3 worldPosition) { Vector3 d = worldPosition - position; if (d.sqrMagnitude > 1e-12f) rotation = Quaternion.LookRotation(d, Vector3.up); }
    }
}
