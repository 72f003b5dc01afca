// Stand-in for the Unity engine (UnityEngine): immediate-mode GUI. It draws nothing; it keeps what the last OnGUI
// pass drew (labels and buttons with their screen rects, y down from the top) for the host to print.
// A button is true when the left button went down this frame inside its rect; as in Unity, the first button
// that takes a click uses it up.
using System.Collections.Generic;

namespace UnityEngine
{
    // The event that OnGUI is called for. Unity calls OnGUI for each event of a frame (layout, input, repaint);
    // the stand-in calls it once a frame, as the repaint, which also takes the frame's click.
    public enum EventType { Layout, Repaint }

    public class Event
    {
        public static Event current;
        public EventType type;
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);

        public static GUISkin skin;
        public static Color color = Color.white;
        public static readonly List<KeyValuePair<string, Rect>> labels = new List<KeyValuePair<string, Rect>>();
        public static readonly List<KeyValuePair<string, Rect>> buttons = new List<KeyValuePair<string, Rect>>();
        static Vector2 window;
        internal static bool clickUsed;

        public static void DrawTexture(Rect position, Texture2D image, ScaleMode scaleMode, bool alphaBlend = true, float imageAspect = 0)
        {
        }

        public static void Label(Rect position, string text)
        {
            labels.Add(new KeyValuePair<string, Rect>(text, OnScreen(position)));
        }

        public static void Label(Rect position, Texture2D image)
        {
            Label(position, image ? image.name : "");
        }

        /// <summary>
        /// Unlike Unity, whose GUI.Button answers when the button is released over it, this one
        /// answers on the press itself.
        /// </summary>
        public static bool Button(Rect position, string text)
        {
            position = OnScreen(position);
            buttons.Add(new KeyValuePair<string, Rect>(text, position));
            if (clickUsed || !Input.GetMouseButtonDown(0) || !position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y))) return false;
            return clickUsed = true;
        }

        public static bool Button(Rect position, Texture2D image)
        {
            return Button(position, image ? image.name : "");
        }

        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
        {
            Vector2 outer = window;
            window = new Vector2(outer.x + clientRect.x, outer.y + clientRect.y);
            func(id);
            window = outer;
            return clientRect;
        }

        static Rect OnScreen(Rect position)
        {
            return new Rect(position.x + window.x, position.y + window.y, position.width, position.height);
        }
    }
}
