// Stand-in for Unity's engine API, written from its callers in src/ and the example: UI components,
// events, scene loading, and the namespaces that src/ only names.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public Color color = Color.white;
    }

    public class InputField : Behaviour
    {
        public string text;
        public UnityEvent<string> onEndEdit = new UnityEvent<string>();
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => listeners.Add(call);
        public void Invoke(T0 arg0) { foreach (var call in listeners.ToArray()) call(arg0); }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        // Takes effect at the end of the frame.
        public static void LoadScene(int sceneBuildIndex) => PlayerLoop.pending = sceneBuildIndex;
        public static Scene GetActiveScene() => new Scene { buildIndex = PlayerLoop.sceneIndex };
    }
}

namespace TMPro
{
    internal class TMP_Text { }
}

namespace UnityEngine.InputSystem
{
    internal class InputAction { }
}
