// Stand-in for the Unity engine: the UI components, the namespaces the scripts import, and the
// cross-platform input of the standard assets. Nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public sealed class Text : Behaviour
    {
        public string text = "";
        public Color color = new Color(1, 1, 1);
    }

    public sealed class Image : Behaviour
    {
        public Color color = new Color(1, 1, 1);
        public RectTransform rectTransform => (RectTransform)transform;
    }

    public sealed class Slider : Behaviour
    {
        public float value;
    }

    public sealed class Button : Behaviour { }
}

namespace UnityEngine.EventSystems
{
    /// <summary>Only here so that the namespace the scripts import exists.</summary>
    public sealed class EventSystem : Behaviour { }
}

namespace UnityEngine.SocialPlatforms
{
    /// <summary>Only here so that the namespace the scripts import exists.</summary>
    public static class Social { }
}

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<string> buttons = new HashSet<string>();

        public static float GetAxis(string name) => axes.GetValueOrDefault(name);
        public static bool GetButton(string name) => buttons.Contains(name);
        public static void SetAxis(string name, float value) => axes[name] = value;
        public static void SetButtonDown(string name) => buttons.Add(name);
        public static void SetButtonUp(string name) => buttons.Remove(name);

        internal static void Clear()
        {
            axes.Clear();
            buttons.Clear();
        }
    }
}
