// Stand-in for the Unity engine's immediate-mode GUI (a host these machines lack): controls are
// not painted but kept, each pass, for the host to show; a touch presses the first button drawn
// under it, and typed text goes to the text field.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        public static GUISkin skin;
        // Set by the engine for each pass: the touch point (top-left origin) and the text typed.
        public static Vector2? touch;
        public static string typed;
        public static List<GUIControl> drawn = new List<GUIControl>();

        public static bool Button(Rect position, string text, string style)
        {
            return Button(position, new GUIContent(text), style);
        }

        public static bool Button(Rect position, GUIContent content, string style)
        {
            Draw("Button", position, content.text, content.image, style);
            if (touch == null || !position.Contains(touch.Value))
                return false;
            touch = null;
            return true;
        }

        public static void Label(Rect position, string text, string style) { Draw("Label", position, text, null, style); }
        public static void Label(Rect position, Texture2D image, string style) { Draw("Label", position, String.Empty, image, style); }
        public static void Box(Rect position, string text) { Draw("Box", position, text, null, "box"); }
        public static void DrawTexture(Rect position, Texture2D image) { Draw("Texture", position, String.Empty, image, String.Empty); }

        public static string TextArea(Rect position, string text, string style)
        {
            Draw("TextArea", position, text, null, style);
            return text;
        }

        public static string TextField(Rect position, string text, string style)
        {
            if (typed != null)
                text = typed;
            typed = null;
            Draw("TextField", position, text, null, style);
            return text;
        }

        private static void Draw(string kind, Rect position, string text, Texture2D image, string style)
        {
            drawn.Add(new GUIControl { kind = kind, rect = position, text = text, image = image ? image.name : String.Empty, style = style });
        }
    }

    // One control drawn in the last pass.
    public class GUIControl
    {
        public string kind, text, image, style;
        public Rect rect;

        public override string ToString()
        {
            return String.Format("{0} {1} \"{2}\" [{3}] {4}", kind, rect, text, image, style);
        }
    }

    public class GUIContent
    {
        public string text;
        public Texture2D image;

        public GUIContent(string text, Texture2D image = null) { this.text = text; this.image = image; }
    }

    public class GUISkin : Object
    {
    }

    // A blank placeholder texture: only its name and size.
    public class Texture2D : Object
    {
        public int width, height;

        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class GUIText : Component
    {
        public string text = String.Empty;
    }

    // The key pressed in the frame's GUI pass, if any.
    public class Event
    {
        public static Event current = new Event();
        public KeyCode keyCode;
    }

    public enum KeyCode { None, Return }

    // No on-screen keyboard here: typed text reaches GUI.TextField instead.
    public class iPhoneKeyboard
    {
        public static bool visible { get { return false; } }
        public bool done;
        public string text;
    }
}
