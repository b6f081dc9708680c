// Stand-in for the Unity engine: objects, GameObjects, components and transforms, as Unity documents
// them, with only the members that the scripts and the start call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    public class Object
    {
        internal bool destroyed;
        string objectName = "";

        public virtual string name { get => objectName; set => objectName = value; }

        internal static bool IsNull(Object o) => o is null || o.destroyed;
        public static implicit operator bool(Object o) => !IsNull(o);
        public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o ? this == o : other is null && IsNull(this);
        public override int GetHashCode() => RuntimeHelpers.GetHashCode(this);
        public override string ToString() => name;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            return Engine.Clone(original, position, rotation);
        }

        /// <summary>Unity takes any Object; the scripts destroy only GameObjects, and so does the stand-in.</summary>
        public static void Destroy(GameObject obj)
        {
            if (!IsNull(obj)) Engine.toDestroy.Add(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? ((Component)target).gameObject;
            // A child object is left as it is with no message, whereas Unity logs a warning that
            // DontDestroyOnLoad only works for root objects.
            if (go.transform.parent is null) go.SetScene(GameObject.Persistent);
        }

        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

        public static T[] FindObjectsOfType<T>() where T : Object =>
            Engine.objects.Where(g => g.live)
                .SelectMany(g => g.components.Cast<Object>().Prepend(g)).OfType<T>().ToArray();
    }

    public sealed class GameObject : Object
    {
        internal const int Asset = -1, Loaded = 0, Persistent = 1;
        internal int scene = Engine.creationScene;
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        /// <summary>
        /// Any string is accepted, whereas Unity throws when the tag is not defined in its tag
        /// list.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name) : this(name, Type.EmptyTypes) { }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            transform.gameObject = this;
            this.components.Add(transform);
            if (scene != Asset) Engine.objects.Add(this);
            foreach (var type in components.Where(t => t != typeof(RectTransform))) AddComponent(type);
        }

        internal bool inScene => scene != Asset && !destroyed;

        /// <summary>Active in a loaded scene: what the engine runs, finds and collides.</summary>
        internal bool live => inScene && activeInHierarchy;

        internal IEnumerable<GameObject> Hierarchy() =>
            new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.Hierarchy()));

        internal void SetScene(int id)
        {
            foreach (var go in Hierarchy()) go.scene = id;
        }

        public void SetActive(bool value)
        {
            active = value;
            Engine.Refresh(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        internal Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            Engine.Register(c);
            Engine.Refresh(this);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        internal IEnumerable<GameObject> ActiveDescendants() =>
            new[] { this }.Concat(transform.children.Where(c => c.gameObject.activeSelf).SelectMany(c => c.gameObject.ActiveDescendants()));

        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();

        public T[] GetComponentsInChildren<T>() => ActiveDescendants().SelectMany(g => g.components.OfType<T>()).ToArray();

        public void SendMessage(string methodName) => Engine.Send(this, methodName, null);

        public void SendMessage(string methodName, object value) => Engine.Send(this, methodName, new[] { value });

        /// <summary>
        /// The name is compared whole, whereas Unity reads a name that contains a slash as a path
        /// through the hierarchy.
        /// </summary>
        public static GameObject Find(string name) =>
            Engine.objects.FirstOrDefault(g => g.live && g.name == name);

        /// <summary>
        /// A tag that is not defined gives an empty array here, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.objects.Where(g => g.live && g.tag == tag).ToArray();

        public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
        public void SendMessage(string methodName) => gameObject.SendMessage(methodName);

        /// <summary>Stand-in, not in Unity: the copy that Instantiate gives a built-in component.</summary>
        internal virtual Component Copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool notified;

        public bool enabled
        {
            get => isEnabled;
            set { isEnabled = value; Engine.Refresh(gameObject); }
        }

        public bool isActiveAndEnabled => isEnabled && gameObject.live;

        /// <summary>Stand-in, not in Unity: called when isActiveAndEnabled turns true or false.</summary>
        internal virtual void Activated(bool on) { }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        internal override void Activated(bool on) => Engine.Call(this, on ? "OnEnable" : "OnDisable");

        public void Invoke(string methodName, float time) => Engine.invokes.Add(new Engine.Invocation(this, methodName, time, -1));

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.invokes.Add(new Engine.Invocation(this, methodName, time, repeatRate));

        public void CancelInvoke(string methodName)
        {
            foreach (var i in Engine.invokes.Where(i => i.target == this && i.method == methodName)) i.cancelled = true;
        }

        public bool IsInvoking(string methodName) =>
            Engine.invokes.Any(i => i.target == this && i.method == methodName && !i.cancelled);
    }

    public class Transform : Component, IEnumerable
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        Quaternion local = Quaternion.identity;

        public Quaternion localRotation { get => local; set => local = value.Normalized(); }

        public Vector3 position
        {
            get => parentTransform is null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
            set => localPosition = parentTransform is null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
        }

        public Quaternion rotation
        {
            get => parentTransform is null ? local : parentTransform.rotation * local;
            set => localRotation = parentTransform is null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        public Transform parent
        {
            get => parentTransform;
            set
            {
                var (p, r) = (position, rotation);
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = p;
                rotation = r;
                if (value is not null && value.gameObject.scene != gameObject.scene) gameObject.SetScene(value.gameObject.scene);
                Engine.Refresh(gameObject);
            }
        }

        public int childCount => children.Count;

        public void Translate(Vector3 translation) => position += rotation * translation;

        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

        /// <summary>Walks the children by index as they stand at each step, so a child unparented on the way shifts the next one past it.</summary>
        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < children.Count; i++) yield return children[i];
        }
    }

    public sealed class RectTransform : Transform
    {
        /// <summary>
        /// Reads and writes the x and y of localPosition. In Unity, anchoredPosition is measured
        /// from the anchor reference point, so the two agree only when that point sits at the
        /// parent's pivot.
        /// </summary>
        public Vector2 anchoredPosition
        {
            get => new Vector2(localPosition.x, localPosition.y);
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }
    }
}
