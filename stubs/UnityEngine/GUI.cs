// Engine stand-in (not the engine): immediate-mode GUI that draws nothing. It records what each pass
// shows and answers the clicks, typed text and slider values that the host side queues.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        public delegate void WindowFunction(int id);

        public static GUISkin skin;
        public static List<string> Shown = new List<string>();
        static readonly List<string> s_PendingClicks = new List<string>(), s_Clicks = new List<string>();
        static readonly Dictionary<int, string> s_PendingTyped = new Dictionary<int, string>(), s_Typed = new Dictionary<int, string>();
        static readonly Dictionary<int, float> s_PendingSlides = new Dictionary<int, float>(), s_Slides = new Dictionary<int, float>();
        static int s_Field, s_Slider;
        static bool s_Began;

        internal static void Reset()
        {
            skin = null; Shown = new List<string>();
            s_PendingClicks.Clear(); s_Clicks.Clear(); s_PendingTyped.Clear(); s_Typed.Clear(); s_PendingSlides.Clear(); s_Slides.Clear();
        }
        internal static void BeginFrame()
        {
            s_Clicks.Clear(); s_Clicks.AddRange(s_PendingClicks); s_PendingClicks.Clear();
            s_Typed.Clear(); foreach (var kv in s_PendingTyped) s_Typed[kv.Key] = kv.Value; s_PendingTyped.Clear();
            s_Slides.Clear(); foreach (var kv in s_PendingSlides) s_Slides[kv.Key] = kv.Value; s_PendingSlides.Clear();
            s_Field = 0; s_Slider = 0; s_Began = false;
        }
        static void Draw(string text)
        {
            if (!s_Began) { Shown = new List<string>(); s_Began = true; }
            Shown.Add(text);
        }
        internal static void EndFrame()
        {
            if (!s_Began) Shown = new List<string>();
            s_Clicks.Clear(); s_Typed.Clear(); s_Slides.Clear();
        }

        // Host side.
        public static void Click(string text) { s_PendingClicks.Add(text); }
        public static void Type(int n, string text) { s_PendingTyped[n] = text; }
        public static void Slide(int n, float value) { s_PendingSlides[n] = value; }

        /// <summary>
        /// A button answers only a click the host queued with exactly its label, and each click is
        /// used up by the first control drawn with that label; Unity reacts to the mouse.
        /// </summary>
        static bool Pressed(string text)
        {
            Draw(text);
            int i = s_Clicks.IndexOf(text);
            if (i < 0) return false;
            s_Clicks.RemoveAt(i);
            return true;
        }

        // Engine side.
        public static bool Button(Rect position, string text) { return Pressed(text); }
        public static bool Toggle(Rect position, bool value, string text) { return Pressed(text) ? !value : value; }
        public static void Label(Rect position, string text) { Draw(text); }
        public static void Label(Rect position, string text, GUIStyle style) { Draw(text); }
        public static void Box(Rect position, string text) { Draw(text); }
        public static string TextField(Rect position, string text)
        {
            string typed;
            if (s_Typed.TryGetValue(s_Field++, out typed)) text = typed;
            Draw(text);
            return text;
        }
        /// <summary>
        /// Sliders, like text fields, are matched by the order they are drawn in each pass,
        /// counting from 0.
        /// </summary>
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            float v;
            return s_Slides.TryGetValue(s_Slider++, out v) ? Mathf.Clamp(v, Mathf.Min(leftValue, rightValue), Mathf.Max(leftValue, rightValue)) : value;
        }
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) { return scrollPosition; }
        public static void EndScrollView() { }
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
        {
            Draw(text);
            func(id);
            return clientRect;
        }
    }

    public static class GUILayout
    {
        public static void BeginVertical() { }
        public static void EndVertical() { }
        public static void Label(string text) { GUI.Label(new Rect(), text); }
        public static bool Button(string text) { return GUI.Button(new Rect(), text); }
    }
}
