// Stand-in only, not part of Unity's API: the engine's player loop for a host program. A build
// list (build index -> the method that creates the scene's objects) and Frame(); the host presses
// keys, asks for GUI clicks and reads the frame's GUI lines.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<Object> destroyed = new HashSet<Object>();
        internal static int sceneIndex, pending = -1;
        static readonly Dictionary<int, Action> buildList = new Dictionary<int, Action>();
        static readonly Dictionary<CharacterController, Vector3> lastPositions = new Dictionary<CharacterController, Vector3>();
        static HashSet<(Collider, Collider)> meeting = new HashSet<(Collider, Collider)>();
        static GameObject hovered;
        static Vector2? click;
        static readonly Stopwatch clock = new Stopwatch();

        public static IReadOnlyList<GameObject> Objects => objects;
        public static List<string> GuiLines { get; } = new List<string>();

        public static void Register(int buildIndex, Action build) => buildList[buildIndex] = build;
        public static void Press(KeyCode key) => Input.down.Add(key);
        public static void Click(Vector2 point) => click = point;

        // Replaces every object with the scene of that build index and resets the time.
        public static void Load(int buildIndex)
        {
            objects.Clear();
            lastPositions.Clear();
            meeting.Clear();
            hovered = null;
            pending = -1;
            sceneIndex = buildIndex;
            Time.timeSinceLevelLoad = 0;
            clock.Restart();
            buildList[buildIndex]();
        }

        public static void Frame()
        {
            Time.timeSinceLevelLoad += (float)clock.Elapsed.TotalSeconds * Time.timeScale;
            clock.Restart();
            var behaviours = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
            foreach (var b in behaviours.Where(b => !b.awoken)) { b.awoken = true; Call(b, "Awake"); }
            foreach (var b in behaviours.Where(b => !b.started)) { b.started = true; Call(b, "Start"); }
            SendAll("FixedUpdate");
            Triggers();
            ControllerHits();
            MouseOver();
            SendAll("Update");
            Event.current = new Event { type = click == null ? EventType.Repaint : EventType.MouseDown, mousePosition = click ?? Event.current.mousePosition };
            click = null;
            GuiLines.Clear();
            SendAll("OnGUI");
            objects.RemoveAll(destroyed.Contains);
            destroyed.Clear();
            (Input.up, Input.down) = (Input.down, new HashSet<KeyCode>());
            if (pending >= 0) Load(pending);
        }

        internal static List<Collider> Colliders() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<Collider>()).ToList();

        static bool Meet(Collider a, Collider b) =>
            Vector3.Distance(a.transform.position, b.transform.position) <= a.radius + b.radius + 1e-4f;

        // Found by name on every MonoBehaviour, whatever its access; an exception is logged, as Unity does.
        static void Call(MonoBehaviour behaviour, string message, params object[] args)
        {
            try { behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, args); }
            catch (TargetInvocationException e) { Debug.Log(e.InnerException); }
        }

        // Only objects active in the hierarchy get messages.
        static void Send(GameObject target, string message, params object[] args)
        {
            if (!target.activeInHierarchy) return;
            foreach (var behaviour in target.GetComponents<MonoBehaviour>().Where(b => b.started)) Call(behaviour, message, args);
        }

        static void SendAll(string message)
        {
            foreach (var o in objects.ToList()) Send(o, message);
        }

        // A trigger and another active collider get OnTriggerEnter when their spheres start to meet and
        // OnTriggerExit when they part; a pair with a side gone inactive is dropped silently.
        static void Triggers()
        {
            var colliders = Colliders();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if ((colliders[i].isTrigger || colliders[j].isTrigger) && Meet(colliders[i], colliders[j]))
                        now.Add((colliders[i], colliders[j]));
            foreach (var (a, b) in meeting.Except(now).Where(p => colliders.Contains(p.Item1) && colliders.Contains(p.Item2)))
            {
                Send(a.gameObject, "OnTriggerExit", b);
                Send(b.gameObject, "OnTriggerExit", a);
            }
            foreach (var (a, b) in now.Except(meeting))
            {
                Send(a.gameObject, "OnTriggerEnter", b);
                Send(b.gameObject, "OnTriggerEnter", a);
            }
            meeting = now;
        }

        // A CharacterController that moved and now meets a non-trigger collider.
        static void ControllerHits()
        {
            var colliders = Colliders();
            foreach (var controller in colliders.OfType<CharacterController>())
            {
                var position = controller.transform.position;
                if (lastPositions.TryGetValue(controller, out var before) && before != position)
                    foreach (var other in colliders.Where(c => c != controller && !c.isTrigger && Meet(controller, c)))
                        Send(controller.gameObject, "OnControllerColliderHit", new ControllerColliderHit { collider = other, moveDirection = (position - before).normalized });
                lastPositions[controller] = position;
            }
        }

        // The collider under Camera.main's centre ray.
        static void MouseOver()
        {
            var camera = Camera.main;
            GameObject now = null;
            if (camera != null && Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out var hit, float.PositiveInfinity))
                now = hit.collider.gameObject;
            if (now != hovered)
            {
                if (hovered != null) Send(hovered, "OnMouseExit");
                if (now != null) Send(now, "OnMouseEnter");
                hovered = now;
            }
            if (now != null) Send(now, "OnMouseOver");
        }
    }
}
