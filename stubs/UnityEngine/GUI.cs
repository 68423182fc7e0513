// Stand-in for the Unity engine: immediate-mode GUI. Nothing is rendered: each control records what it
// would draw (for the host to print), and Button and Toggle answer a mouse press inside their rect.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIStyleState
    {
        public Texture2D background;
    }

    public class GUIStyle
    {
        public string name = "";
        public GUIStyleState onNormal = new GUIStyleState();
    }

    public class GUISkin : Object
    {
        public GUIStyle button = new GUIStyle();
        public GUIStyle verticalScrollbarThumb = new GUIStyle();
    }

    public static class GUI
    {
        public class Drawn
        {
            public string kind, text, skin;
            public Rect rect;
            public float rotation;

            public override string ToString()
            {
                return kind + " " + rect + " \"" + text.Replace("\n", "\\n") + "\" skin=" + skin + (rotation != 0 ? " rotated " + rotation.ToString("0.#") : "");
            }
        }

        // What the current (after a frame: the last) frame drew.
        public static readonly List<Drawn> drawn = new List<Drawn>();
        public static readonly GUISkin defaultSkin = new GUISkin { name = "default" };
        public static Matrix4x4 matrix;
        static GUISkin current = defaultSkin;

        // Null gives the default skin, as in Unity.
        public static GUISkin skin { get { return current; } set { current = value ?? defaultSkin; } }

        internal static void Record(string kind, Rect rect, string text, string skinName)
        {
            drawn.Add(new Drawn { kind = kind, rect = rect, text = text ?? "", skin = skinName, rotation = matrix.rotation });
        }

        // GUI rects have their origin top-left, mouse positions bottom-left.
        static bool Pressed(Rect rect)
        {
            return Input.GetMouseButtonDown(0) && rect.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
        }

        public static void Label(Rect position, string text) { Record("Label", position, text, skin.name); }

        public static void Box(Rect position, string text) { Record("Box", position, text, skin.name); }

        public static void DrawTexture(Rect position, Texture image) { Record("Texture", position, image ? image.name : "(none)", skin.name); }

        public static bool Button(Rect position, string text)
        {
            var pressedLook = skin.button.onNormal.background;
            Record("Button", position, text, skin.name + (pressedLook ? "/on:" + pressedLook.name : ""));
            return Pressed(position);
        }

        public static bool Toggle(Rect position, bool value, string text)
        {
            Record("Toggle", position, (value ? "on" : "off") + text, skin.name);
            return Pressed(position) ? !value : value;
        }
    }

    public static class GUILayout
    {
        // No layout is computed: the bar is recorded at the origin, holding its value.
        public static float VerticalScrollbar(float value, float size, float topValue, float bottomValue)
        {
            GUI.Record("VerticalScrollbar", new Rect(0, 0, 0, 0), value + " thumb " + GUI.skin.verticalScrollbarThumb.name, GUI.skin.name);
            return value;
        }
    }

    public static class GUIUtility
    {
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
        {
            GUI.matrix = new Matrix4x4 { rotation = GUI.matrix.rotation + angle };
        }
    }
}
