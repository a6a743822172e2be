// Stand-in for Unity's engine API, written from its callers in src/ and the example: objects,
// components and the scene they live in.
using System.Linq;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        // Removed at the end of the frame.
        public static void Destroy(Object obj) => PlayerLoop.destroyed.Add(obj);

        // The first component of type T on an object active in the hierarchy, in creation order.
        public static T FindObjectOfType<T>() where T : Component =>
            PlayerLoop.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public int layer;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        // Joins the scene being built or shown.
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            PlayerLoop.objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => activeSelf = value;
        public bool CompareTag(string tag) => this.tag == tag;
        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // Active in the hierarchy only.
        public static GameObject Find(string name) => PlayerLoop.Objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public bool CompareTag(string tag) => gameObject.CompareTag(tag);
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
    }

    public class Transform : Component
    {
        Vector3 direction = new Vector3(0, 0, 1);
        public Vector3 position { get; set; }
        public Vector3 forward { get => direction; set => direction = value.normalized; }
        public Transform parent { get; private set; }
        public void SetParent(Transform parent) => this.parent = parent;
    }

    public class Camera : Behaviour
    {
        // The first active camera whose object is tagged "MainCamera".
        public static Camera main => PlayerLoop.Objects.Where(o => o.activeInHierarchy && o.CompareTag("MainCamera"))
            .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        // The cursor is locked in the centre in first-person play: the ray follows the camera's forward.
        public Ray ScreenPointToRay(Vector3 position) => new Ray(transform.position, transform.forward);
    }

    public class Animator : Behaviour
    {
        public string state { get; private set; }
        public void Play(string stateName, int layer, float normalizedTime) => state = stateName;
    }
}
