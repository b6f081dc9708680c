// Stand-in for the Unity engine: built-in components (physics, rendering switches, audio, particles,
// animation) and a plain physics step: sphere triggers, gravity and particle rays. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class Rigidbody : Component
    {
        public bool useGravity = true;
        public bool isKinematic;
        public Vector3 velocity;

        /// <summary>
        /// Sets the rotation at once in this stub; Unity applies MoveRotation to the body during
        /// the next physics step.
        /// </summary>
        public void MoveRotation(Quaternion rot) => transform.rotation = rot;
    }

    public class Collider : Component
    {
        static int count;
        internal int id = ++count;
        public bool enabled = true;
        public bool isTrigger;

        internal override Component Copy()
        {
            var c = (Collider)MemberwiseClone();
            c.id = ++count;
            return c;
        }
    }

    public sealed class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    public sealed class MeshRenderer : Component
    {
        public bool enabled = true;
        /// <summary>
        /// Here only the enabled flag and the object's live state count; in Unity, isVisible tells
        /// whether any camera renders it.
        /// </summary>
        public bool isVisible => enabled && gameObject.live;
    }

    public enum LightShadows { None, Soft }

    public sealed class Light : Behaviour
    {
        public LightShadows shadows;
    }

    public sealed class Projector : Behaviour { }

    public sealed class TextMesh : Component
    {
        public string text = "";
    }

    public sealed class AudioSource : Behaviour
    {
        /// <summary>Stand-in: the length of the clip in seconds, as no sound is loaded here.</summary>
        public float clipLength = 1;
        public bool loop;
        bool playing;
        double started;

        public bool isPlaying => playing && isActiveAndEnabled && (loop || Time.current - started < clipLength);

        public void Play()
        {
            if (!isActiveAndEnabled) return;
            playing = true;
            started = Time.current;
        }

        public void Stop() => playing = false;

        internal override void Activated(bool on) => playing &= on;
    }

    public sealed class ParticleSystem : Component
    {
        bool playing;
        internal float sinceRay;

        public bool isPlaying => playing;
        public void Play() => playing = true;
        public void Stop() { playing = false; sinceRay = 0; }
        public void Pause() => playing = false;
    }

    public struct AnimatorStateInfo
    {
        readonly string state;
        internal AnimatorStateInfo(string state) => this.state = state;
        /// <summary>
        /// Only the bare state name matches here; Unity's IsName also accepts the layer-qualified
        /// path, such as Base Layer.Idle.
        /// </summary>
        public bool IsName(string name) => name == state;
    }

    public abstract class StateMachineBehaviour
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    public sealed class Animator : Behaviour
    {
        /// <summary>Stand-in: the state entered when the Animator starts.</summary>
        public string defaultState = "Idle";
        Dictionary<string, List<StateMachineBehaviour>> behaviours = new Dictionary<string, List<StateMachineBehaviour>>();
        string state;

        // No controller asset is loaded, so no transition reads the parameters.
        public void SetBool(string name, bool value) { }
        public void SetTrigger(string name) { }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(state);

        /// <summary>Stand-in: attaches a state machine behaviour to a state, as the animator controller asset does.</summary>
        public void AddBehaviour(string stateName, StateMachineBehaviour behaviour)
        {
            if (!behaviours.TryGetValue(stateName, out var list)) behaviours[stateName] = list = new List<StateMachineBehaviour>();
            list.Add(behaviour);
        }

        public void Play(string stateName)
        {
            // Exit and enter callbacks run immediately in this stub, while Unity switches state
            // and calls them during its next Animator update.
            Exit();
            state = stateName;
            Each(state, b => b.OnStateEnter(this, new AnimatorStateInfo(state), 0));
        }

        void Exit()
        {
            if (state != null) Each(state, b => b.OnStateExit(this, new AnimatorStateInfo(state), 0));
        }

        void Each(string name, Action<StateMachineBehaviour> call)
        {
            foreach (var b in behaviours.GetValueOrDefault(name)?.ToList() ?? new List<StateMachineBehaviour>())
                try { call(b); }
                catch (Exception e) { Engine.LogException(e); }
        }

        internal override void Activated(bool on)
        {
            if (on) Play(defaultState);
            else
            {
                Exit();
                state = null;
            }
        }

        internal override Component Copy()
        {
            var a = (Animator)MemberwiseClone();
            a.state = null;
            return a;
        }
    }

    /// <summary>The physics step, run each frame before Update.</summary>
    internal static class Physics
    {
        struct Body
        {
            public Collider collider;
            public Vector3 center;
            public float radius, min, max;
            public Transform root;
            public bool rigid;
        }

        static List<Collider> order = new List<Collider>();
        static readonly List<Rigidbody> rigidbodies = new List<Rigidbody>();
        static readonly List<ParticleSystem> particles = new List<ParticleSystem>();
        static HashSet<long> touching = new HashSet<long>();
        const float RayInterval = 0.1f, RayLength = 100;

        internal static void Add(Component c)
        {
            if (c is Collider collider) order.Add(collider);
            else if (c is Rigidbody rb) rigidbodies.Add(rb);
            else if (c is ParticleSystem ps) particles.Add(ps);
        }

        internal static void Clear()
        {
            order.Clear();
            rigidbodies.Clear();
            particles.Clear();
            touching.Clear();
        }

        static Transform Root(Transform t) => t.parent is null ? t : Root(t.parent);

        static bool HasRigidbody(Transform t) => t is not null && (t.gameObject.components.Exists(c => c is Rigidbody) || HasRigidbody(t.parent));

        static bool Live(Component c) => c.gameObject.live;

        internal static void Simulate()
        {
            float dt = Time.deltaTime;
            rigidbodies.RemoveAll(r => r.destroyed);
            foreach (var rb in rigidbodies.Where(r => Live(r) && !r.isKinematic).ToList())
            {
                if (rb.useGravity) rb.velocity += new Vector3(0, -9.81f, 0) * dt;
                rb.transform.position += rb.velocity * dt;
            }

            // Sort and sweep on x: the order of the last frame is nearly sorted, so insertion sort is cheap.
            order.RemoveAll(c => c.destroyed);
            var bodies = new List<Body>();
            var resting = new List<Collider>();
            foreach (var c in order)
            {
                if (!c.enabled || !Live(c)) { resting.Add(c); continue; }
                var t = c.transform;
                float r = c is SphereCollider s ? s.radius : 0;
                var p = t.position;
                var b = new Body { collider = c, center = p, radius = r, min = p.x - r, max = p.x + r, root = Root(t), rigid = HasRigidbody(t) };
                int i = bodies.Count;
                bodies.Add(b);
                for (; i > 0 && bodies[i - 1].min > b.min; i--) bodies[i] = bodies[i - 1];
                bodies[i] = b;
            }
            order = bodies.Select(b => b.collider).Concat(resting).ToList();

            var now = new HashSet<long>();
            var entered = new List<(Collider, Collider)>();
            for (int i = 0; i < bodies.Count; i++)
                for (int j = i + 1; j < bodies.Count && bodies[j].min <= bodies[i].max; j++)
                {
                    Body a = bodies[i], b = bodies[j];
                    if (a.root == b.root || !(a.rigid || b.rigid) || !(a.collider.isTrigger || b.collider.isTrigger)) continue;
                    float reach = a.radius + b.radius;
                    if ((a.center - b.center).sqrMagnitude >= reach * reach) continue;
                    long key = ((long)Math.Min(a.collider.id, b.collider.id) << 32) | (uint)Math.Max(a.collider.id, b.collider.id);
                    now.Add(key);
                    if (!touching.Contains(key)) entered.Add((a.collider, b.collider));
                }
            touching = now;
            // Only OnTriggerEnter is sent here; Unity also sends OnTriggerStay while a pair
            // overlaps and OnTriggerExit when it separates.
            foreach (var (a, b) in entered)
            {
                Engine.Message(a.gameObject, "OnTriggerEnter", b);
                Engine.Message(b.gameObject, "OnTriggerEnter", a);
            }

            particles.RemoveAll(p => p.destroyed);
            // Each playing system casts one ray along its forward axis every 0.1 s and hits only
            // the nearest solid sphere within 100 units, instead of simulating particles as Unity
            // does.
            foreach (var ps in particles.Where(p => p.isPlaying && Live(p)).ToList())
                for (ps.sinceRay += dt; ps.sinceRay >= RayInterval; ps.sinceRay -= RayInterval)
                {
                    var hit = Ray(ps.transform, bodies);
                    if (hit != null) Engine.Message(hit.gameObject, "OnParticleCollision", ps.gameObject);
                }
        }

        static Collider Ray(Transform from, List<Body> bodies)
        {
            Vector3 o = from.position, d = from.rotation * Vector3.forward;
            var root = Root(from);
            Collider best = null;
            float nearest = RayLength;
            foreach (var b in bodies)
            {
                if (b.collider.isTrigger || b.root == root || !b.collider.enabled || !Live(b.collider)) continue;
                var oc = b.center - o;
                float along = Vector3.Dot(oc, d), off = oc.sqrMagnitude - along * along, r2 = b.radius * b.radius;
                if (off > r2) continue;
                float t = oc.sqrMagnitude <= r2 ? 0 : along - MathF.Sqrt(r2 - off);
                if (t < 0 || t > nearest) continue;
                nearest = t;
                best = b.collider;
            }
            return best;
        }
    }
}
