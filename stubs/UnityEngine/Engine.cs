// Stand-in for the Unity engine: the player loop (start, physics, update, invokes, late update,
// destruction, scene loads). Engine itself is not in Unity: it is what the start calls to step frames,
// make prefab assets and start afresh.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The real time of one frame that the start steps.</summary>
        public const float FrameTime = 1f / 60f;

        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        internal static List<Invocation> invokes = new List<Invocation>();
        internal static HashSet<GameObject> toDestroy = new HashSet<GameObject>();
        internal static int creationScene = GameObject.Loaded;
        internal static bool building;
        static readonly HashSet<string> reported = new HashSet<string>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Every object of the loaded scene and of DontDestroyOnLoad, active or not.</summary>
        public static IEnumerable<GameObject> Objects => objects.Where(g => !g.destroyed);

        internal sealed class Invocation
        {
            public readonly MonoBehaviour target;
            public readonly string method;
            public double due;
            public readonly float repeat;
            public bool cancelled;

            public Invocation(MonoBehaviour target, string method, float delay, float repeat)
            {
                (this.target, this.method, this.repeat) = (target, method, repeat);
                due = Time.current + delay;
            }
        }

        /// <summary>Builds a prefab asset: what build makes lives outside any scene and runs nothing.</summary>
        public static GameObject MakePrefab(Func<GameObject> build)
        {
            creationScene = GameObject.Asset;
            try { return build(); }
            finally { creationScene = GameObject.Loaded; }
        }

        /// <summary>Destroys every object and clears time, input and invokes, as at a fresh start.</summary>
        public static void Reset()
        {
            foreach (var go in objects) go.destroyed = true;
            objects.Clear();
            scripts.Clear();
            invokes.Clear();
            toDestroy.Clear();
            reported.Clear();
            Physics.Clear();
            Time.Reset();
            Input.Clear();
            SceneManager.Clear();
            Application.quitting = false;
        }

        internal static void Register(Component c)
        {
            // Registering never calls Awake, either here or for the scripts of a clone, whereas
            // Unity calls Awake on each script as it is added or instantiated. In this stub the
            // first message a script gets is OnEnable, then Start.
            if (!c.gameObject.inScene || c is Transform) return;
            if (c is MonoBehaviour s) scripts.Add(s);
            Physics.Add(c);
        }

        internal static void Refresh(GameObject root)
        {
            if (building || !root.inScene) return;
            foreach (var b in root.Hierarchy().SelectMany(g => g.components).OfType<Behaviour>().ToList())
            {
                bool now = b.isActiveAndEnabled;
                if (now == b.notified) continue;
                b.notified = now;
                b.Activated(now);
            }
        }

        static MethodInfo Find(Type type, string name, int arguments)
        {
            if (methods.TryGetValue((type, name + arguments), out var m)) return m;
            for (var t = type; m == null && t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == arguments);
            return methods[(type, name + arguments)] = m;
        }

        /// <summary>Calls a script's message by name, private or not; an exception is logged, as Unity's console does.</summary>
        internal static bool Call(MonoBehaviour script, string name, params object[] args)
        {
            var m = Find(script.GetType(), name, args.Length);
            if (m == null) return false;
            // A Start or other message that returns IEnumerator only has its iterator created and
            // dropped here, whereas Unity runs it as a coroutine.
            try { m.Invoke(script, args); }
            catch (TargetInvocationException e) { LogException(e.InnerException); }
            return true;
        }

        internal static void LogException(Exception e)
        {
            var at = new System.Diagnostics.StackTrace(e).GetFrames().Select(f => f.GetMethod())
                .FirstOrDefault(m => m?.DeclaringType?.Namespace is not string space || !space.StartsWith("System") && !space.StartsWith("UnityEngine"));
            var text = $"{e.GetType().Name}: {e.Message}\n  at {at?.DeclaringType?.Name}.{at?.Name} ()";
            // Each distinct exception text is logged only once until Reset, and through Debug.Log,
            // whereas Unity logs every occurrence as an error.
            if (reported.Add(text)) Debug.Log(text);
        }

        /// <summary>SendMessage: as Unity documents, nothing is sent to an inactive object.</summary>
        internal static void Send(GameObject go, string name, object[] args)
        {
            if (go.activeInHierarchy && !Message(go, name, args ?? Array.Empty<object>()))
                Debug.Log($"SendMessage {name} has no receiver!");
        }

        /// <summary>Sends a message to every script of an object, as physics does for triggers; false if none has it.</summary>
        internal static bool Message(GameObject go, string name, params object[] args)
        {
            bool received = false;
            foreach (var s in go.components.OfType<MonoBehaviour>().ToList()) received |= Call(s, name, args);
            return received;
        }

        internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<Object, Object>();
            bool wasBuilding = building;
            building = true;
            var copy = CopyTree(original, null, map);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var pair in map.Where(p => p.Key is MonoBehaviour))
                for (var t = pair.Key.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                                 .Where(f => f.IsPublic || f.IsDefined(typeof(SerializeField))))
                    {
                        var v = f.GetValue(pair.Key);
                        if (v is Object o) v = map.TryGetValue(o, out var m) ? m : o;
                        else if (v is Object[] a)
                        {
                            var n = (Object[])Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                            for (int i = 0; i < a.Length; i++) n[i] = a[i] is not null && map.TryGetValue(a[i], out var m) ? m : a[i];
                            v = n;
                        }
                        else if (!(v is null || v is string || f.FieldType.IsValueType)) continue;
                        f.SetValue(pair.Value, v);
                    }
            foreach (var go in copy.Hierarchy()) go.components.Skip(1).ToList().ForEach(Register);
            building = wasBuilding;
            Refresh(copy);
            return copy;
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name, source.transform is RectTransform ? new[] { typeof(RectTransform) } : Type.EmptyTypes);
            map[source] = go;
            map[source.transform] = go.transform;
            go.tag = source.tag;
            go.SetActive(source.activeSelf);
            if (parent is not null) go.transform.parent = parent;
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localRotation = source.transform.localRotation;
            foreach (var c in source.components.Skip(1))
            {
                var n = c is MonoBehaviour ? (Component)Activator.CreateInstance(c.GetType()) : c.Copy();
                n.gameObject = go;
                if (n is Behaviour b) { b.notified = false; b.enabled = ((Behaviour)c).enabled; }
                if (n is MonoBehaviour mb) mb.started = false;
                go.components.Add(n);
                map[c] = n;
            }
            foreach (var child in source.transform.children) CopyTree(child.gameObject, go.transform, map);
            return go;
        }

        /// <summary>Runs one frame of FrameTime seconds of real time; input, if any, is handled after Start, as the event system does.</summary>
        public static void Step(Action input = null)
        {
            Time.Advance(FrameTime);
            foreach (var s in Scripts())
                if (!s.started && s.isActiveAndEnabled) { s.started = true; Call(s, "Start"); }
            input?.Invoke();
            // Physics steps exactly once per frame and FixedUpdate is never called, whereas Unity
            // runs FixedUpdate and physics zero or more times per frame on a fixed timestep.
            Physics.Simulate();
            foreach (var s in Scripts())
                if (s.started && s.isActiveAndEnabled) Call(s, "Update");
            RunInvokes();
            foreach (var s in Scripts())
                if (s.started && s.isActiveAndEnabled) Call(s, "LateUpdate");
            Input.EndFrame();
            foreach (var go in toDestroy.ToList()) DestroyNow(go);
            toDestroy.Clear();
            SceneManager.LoadPending();
        }

        static List<MonoBehaviour> Scripts() => scripts.ToList();

        static void RunInvokes()
        {
            foreach (var i in invokes.OrderBy(i => i.due).ToList())
            {
                if (i.cancelled || i.target.destroyed || i.due > Time.current) continue;
                if (i.repeat < 0) i.cancelled = true;
                else i.due += i.repeat;
                if (!Call(i.target, i.method))
                    Debug.Log($"Trying to Invoke method: {i.target.GetType().Name}.{i.method} couldn't be called.");
            }
            invokes.RemoveAll(i => i.cancelled || i.target.destroyed);
        }

        internal static void DestroyNow(GameObject root)
        {
            if (root.destroyed) return;
            root.transform.parent?.children.Remove(root.transform);
            var all = root.Hierarchy().ToList();
            foreach (var b in all.SelectMany(g => g.components).OfType<Behaviour>().Where(b => b.notified).ToList())
            {
                b.notified = false;
                b.Activated(false);
            }
            // Scripts that had OnEnable get OnDisable, but OnDestroy is never called, unlike
            // Unity.
            foreach (var go in all)
            {
                go.destroyed = true;
                foreach (var c in go.components) c.destroyed = true;
            }
            objects.RemoveAll(g => g.destroyed);
            scripts.RemoveAll(c => c.destroyed);
        }
    }
}
