// Engine stand-in (not the engine): touches, keys, buttons and axes, fed from the host side.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        Mouse0 = 323, Mouse1, Mouse2
    }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
    }

    public static class Input
    {
        static readonly List<UnityEngine.Touch> s_PendingTouches = new List<UnityEngine.Touch>(), s_Touches = new List<UnityEngine.Touch>();
        static readonly HashSet<string> s_PendingKeys = new HashSet<string>(), s_Keys = new HashSet<string>(), s_Held = new HashSet<string>();
        static readonly HashSet<string> s_PendingButtons = new HashSet<string>(), s_Buttons = new HashSet<string>();
        static readonly HashSet<int> s_PendingMouseUp = new HashSet<int>(), s_MouseUp = new HashSet<int>();
        static readonly Dictionary<string, float> s_Axes = new Dictionary<string, float>();
        public static Vector3 mousePosition;
        public static Vector3 acceleration;

        internal static void Reset()
        {
            s_PendingTouches.Clear(); s_Touches.Clear(); s_PendingKeys.Clear(); s_Keys.Clear(); s_Held.Clear();
            s_PendingButtons.Clear(); s_Buttons.Clear(); s_PendingMouseUp.Clear(); s_MouseUp.Clear(); s_Axes.Clear();
            mousePosition = Vector3.zero; acceleration = Vector3.zero;
        }
        internal static void BeginFrame()
        {
            s_Touches.AddRange(s_PendingTouches); s_PendingTouches.Clear();
            s_Keys.UnionWith(s_PendingKeys); s_PendingKeys.Clear();
            s_Buttons.UnionWith(s_PendingButtons); s_PendingButtons.Clear();
            s_MouseUp.UnionWith(s_PendingMouseUp); s_PendingMouseUp.Clear();
        }
        internal static void EndFrame() { s_Touches.Clear(); s_Keys.Clear(); s_Buttons.Clear(); s_MouseUp.Clear(); }

        /// <summary>
        /// Key names here are the enum names lowercased, so UpArrow becomes "uparrow" and Alpha1
        /// becomes "alpha1", while Unity's string names for those keys are "up" and "1"; string
        /// calls to Key, Hold and GetKey must use this stub's names.
        /// </summary>
        static string Name(KeyCode key) { return key.ToString().ToLowerInvariant(); }

        // Host side.
        public static void Touch(TouchPhase phase, Vector2 position, int fingerId = 0, Vector2 deltaPosition = default(Vector2))
        {
            s_PendingTouches.Add(new UnityEngine.Touch { phase = phase, position = position, fingerId = fingerId, deltaPosition = deltaPosition });
        }
        public static void Key(KeyCode key) { Key(Name(key)); }
        public static void Key(string name) { s_PendingKeys.Add(name.ToLowerInvariant()); }
        public static void Hold(KeyCode key, bool down) { Hold(Name(key), down); }
        public static void Hold(string name, bool down) { if (down) s_Held.Add(name.ToLowerInvariant()); else s_Held.Remove(name.ToLowerInvariant()); }
        public static void Button(string name) { s_PendingButtons.Add(name); }
        public static void MouseUp(int button) { s_PendingMouseUp.Add(button); }
        public static void Axis(string name, float value) { s_Axes[name] = value; }

        // Engine side.
        public static int touchCount { get { return s_Touches.Count; } }
        public static UnityEngine.Touch[] touches { get { return s_Touches.ToArray(); } }
        public static UnityEngine.Touch GetTouch(int index) { return s_Touches[index]; }
        public static bool GetKeyDown(KeyCode key) { return GetKeyDown(Name(key)); }
        public static bool GetKeyDown(string name) { return s_Keys.Contains(name.ToLowerInvariant()); }
        public static bool GetKey(KeyCode key) { return GetKey(Name(key)); }
        public static bool GetKey(string name) { name = name.ToLowerInvariant(); return s_Keys.Contains(name) || s_Held.Contains(name); }
        public static bool GetButtonDown(string name) { return s_Buttons.Contains(name); }
        public static bool GetMouseButtonUp(int button) { return s_MouseUp.Contains(button); }
        /// <summary>
        /// An axis that was never set reads as 0 in this stub, unlike Unity, which throws an
        /// ArgumentException for an axis that its input settings do not define.
        /// </summary>
        public static float GetAxis(string name) { float v; return s_Axes.TryGetValue(name, out v) ? v : 0f; }
    }
}
