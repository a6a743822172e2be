// Stand-in for Unity's engine API, written from its callers in src/ and the example: immediate-mode
// GUI and textures. Nothing is drawn: each call is recorded as one line of text for the frame.
using System;
using System.Buffers.Binary;
using System.IO;

namespace UnityEngine
{
    public static class GUI
    {
        public static GUISkin skin { get; } = new GUISkin();
        public static void Box(Rect position, string text, GUIStyle style) => PlayerLoop.GuiLines.Add($"Box {position} \"{text}\"");
        public static void Label(Rect position, string text, GUIStyle style) => PlayerLoop.GuiLines.Add($"Label {position} \"{text}\"");
        public static void DrawTexture(Rect position, Texture image) => PlayerLoop.GuiLines.Add($"DrawTexture {position} {image.name}");
    }

    public class GUISkin : Object
    {
        public GUIStyle label = new GUIStyle();
        public GUIStyle GetStyle(string styleName) => new GUIStyle();
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
        public GUIStyle() { }
        public GUIStyle(GUIStyle other) : this() { fontSize = other.fontSize; normal.textColor = other.normal.textColor; }
    }

    public enum EventType { MouseDown, Repaint }

    public class Event
    {
        public static Event current { get; internal set; } = new Event();
        public EventType type { get; internal set; } = EventType.Repaint;
        // In GUI coordinates, top left origin.
        public Vector2 mousePosition { get; internal set; }
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            name = $"{width}x{height}";
        }
    }

    public static class Resources
    {
        // A Texture2D from Resources/<path>.png beside the program, sized from its PNG header; null if absent.
        public static T Load<T>(string path) where T : Object
        {
            var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
            if (!File.Exists(file)) return null;
            var png = File.ReadAllBytes(file);
            var texture = new Texture2D(BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20)));
            texture.name = path;
            return texture as T;
        }
    }
}
