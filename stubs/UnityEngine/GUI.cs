// Stand-in for the Unity engine (a host program no registry serves): GUI elements and the immediate GUI,
// which record what they would draw, so that the host can list the screen as text (Engine.Show).
using System.Collections.Generic;

namespace UnityEngine
{
    public abstract class GUIElement : Component
    {
        public bool HitTest(Vector3 screenPosition)
        {
            return ScreenRect().Contains(screenPosition);
        }

        // The element's rect in pixels from the bottom left, as the player lays it out.
        internal abstract Rect ScreenRect();

        internal abstract string Describe();
    }

    public class GUITexture : GUIElement
    {
        public Texture texture;
        public Rect pixelInset;
        public Color color;

        internal override Rect ScreenRect()
        {
            Vector3 p = transform.position;
            Vector3 s = transform.localScale;
            return new Rect(p.x*Screen.width - s.x*Screen.width/2 + pixelInset.x,
                            p.y*Screen.height - s.y*Screen.height/2 + pixelInset.y,
                            s.x*Screen.width + pixelInset.width, s.y*Screen.height + pixelInset.height);
        }

        internal override string Describe()
        {
            return "GUITexture " + name + " " + (texture ? texture.name : "-") + " " + ScreenRect();
        }
    }

    public class GUIText : GUIElement
    {
        public string text = "";
        public TextAnchor anchor;
        public Font font;
        public Material material;

        internal override Rect ScreenRect()
        {
            // A box of 12 pixels a character and 24 high, centred on the position.
            float w = 12*text.Length;
            return new Rect(transform.position.x*Screen.width - w/2, transform.position.y*Screen.height - 12, w, 24);
        }

        internal override string Describe()
        {
            return "GUIText " + name + " \"" + text + "\" " + ScreenRect();
        }
    }

    public class GUISkin
    {
        public Font font;
    }

    public static class GUI
    {
        public static GUISkin skin = new GUISkin();
        public static Color contentColor;
        internal static List<string> draws = new List<string>();

        public static bool Toggle(Rect position, bool value, string text)
        {
            Vector3 m = Input.mousePosition;
            if (Input.GetMouseButtonDown(0) && position.Contains(new Vector2(m.x, Screen.height - m.y))) value = !value;
            draws.Add("Toggle " + position + " " + (value ? "on" : "off") + " \"" + text + "\"");
            return value;
        }

        public static void Label(Rect position, string text)
        {
            draws.Add("Label " + position + " \"" + text + "\"");
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            draws.Add("DrawTexture " + position + " " + image.name);
        }

        /// <summary>
        /// The value is returned unchanged and size is ignored, so this scrollbar never moves;
        /// Unity's scrollbar moves when dragged.
        /// </summary>
        public static float VerticalScrollbar(Rect position, float value, float size, float topValue, float bottomValue)
        {
            draws.Add("VerticalScrollbar " + position + " " + value + " of " + topValue + ".." + bottomValue);
            return value;
        }

        /// <summary>
        /// The scroll position is returned unchanged; Unity changes it when the view is dragged or
        /// scrolled with the wheel.
        /// </summary>
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
        {
            draws.Add("BeginScrollView " + position + " view " + viewRect);
            return scrollPosition;
        }

        public static void EndScrollView()
        {
            draws.Add("EndScrollView");
        }
    }
}
