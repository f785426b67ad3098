// Stand-in for the Unity engine (not rebuilt): renderers, 2D physics, the animator, particles
// and sound. No art and no sound device: sprites are named placeholders and a clip that starts
// is printed.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object
    {
        /// <summary>Host side: a named blank placeholder.</summary>
        public static Sprite Blank(string name) => new Sprite { name = name };
    }
    public class Material : Object
    {
        public Color color = Color.white;
    }
    public enum TextureFormat { RGB24 }
    public class Texture2D : Object
    {
        readonly Color[] pixels;
        public int width { get; }
        public int height { get; }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width; this.height = height;
            pixels = new Color[width * height];
        }
        public Color[] GetPixels() => (Color[])pixels.Clone();
        public void SetPixels(Color[] c) => Array.Copy(c, pixels, Math.Min(c.Length, pixels.Length));
        /// <summary>
        /// Does nothing, where Unity uploads the set pixels to the graphics card.
        /// </summary>
        public void Apply() { }
    }
    public class GUITexture : Behaviour
    {
        public Texture2D texture;
        public Rect pixelInset;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
        /// <summary>Whether the main camera saw it at the last frame's end.</summary>
        internal bool isVisible;
        /// <summary>A blank placeholder has no size: the bounds are its position.</summary>
        internal Bounds bounds => new Bounds(transform.position, Vector3.zero);
    }
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 center;
        protected Vector3 WorldCenter => transform.TransformPoint(center);
        public Bounds bounds => new Bounds(WorldCenter, Extent() * 2);
        protected abstract Vector3 Extent();
        public abstract bool OverlapPoint(Vector2 point);
    }
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        protected override Vector3 Extent() => Vector3.Scale(size, transform.lossyScale) / 2;
        public override bool OverlapPoint(Vector2 point)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * ((Vector3)point - WorldCenter);
            Vector3 s = transform.lossyScale;
            return Mathf.Abs(local.x) <= Mathf.Abs(size.x * s.x) / 2 && Mathf.Abs(local.y) <= Mathf.Abs(size.y * s.y) / 2;
        }
    }
    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        protected override Vector3 Extent() => Vector3.one * radius * Mathf.Max(Mathf.Abs(transform.lossyScale.x), Mathf.Abs(transform.lossyScale.y));
        public override bool OverlapPoint(Vector2 point)
        {
            Vector3 s = transform.lossyScale;
            Vector3 d = (Vector3)point - WorldCenter;
            d.z = 0;
            return d.magnitude <= radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Abs(s.y));
        }
    }
    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);
        /// <summary>The enabled collider under the point that is nearest the camera (lowest z).</summary>
        public static Collider2D OverlapPoint(Vector2 point) =>
            Host.Live().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components).OfType<Collider2D>()
                .Where(c => !c.destroyed && c.enabled && c.OverlapPoint(point))
                .OrderBy(c => c.transform.position.z).FirstOrDefault();
    }
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1, mass = 1;
        Vector2 force;
        public void AddForce(Vector2 f) => force += f;
        /// <summary>
        /// Only gravity and the summed forces move the body, by one Euler step: no collisions,
        /// drag, rotation or constraints, unlike Unity's physics.
        /// </summary>
        internal void Step(float dt)
        {
            velocity += (Physics2D.gravity * gravityScale + force / mass) * dt;
            force = Vector2.zero;
            transform.position += (Vector3)(velocity * dt);
        }
    }

    public struct AnimatorStateInfo
    {
        internal string state;
        /// <summary>True for "Base Layer.&lt;state&gt;" or the bare state name.</summary>
        public bool IsName(string name) => state != null && (name == "Base Layer." + state || name == state);
    }
    public class Animator : Behaviour
    {
        /// <summary>A state of the controller: its length, the state it leads to when it ends (none: it
        /// loops), and its animation events (a method name at a time).</summary>
        public class State
        {
            public string name, next;
            public float length = 1;
            public List<(float at, string method)> events = new List<(float, string)>();
        }
        public readonly Dictionary<string, State> states = new Dictionary<string, State>();
        /// <summary>Trigger transitions: (trigger, from state or null for any state, to state).</summary>
        public readonly List<(string trigger, string from, string to)> transitions = new List<(string, string, string)>();
        public float speed = 1;
        string current;
        float stateTime;
        HashSet<string> triggers = new HashSet<string>();
        Dictionary<string, float> floats = new Dictionary<string, float>();
        internal override void AfterCopy()
        {
            triggers = new HashSet<string>(triggers);
            floats = new Dictionary<string, float>(floats);
        }

        /// <summary>Host side: adds a state; the first one added is where the animator starts.</summary>
        public State AddState(string name, float length = 1, string next = null, params (float, string)[] events)
        {
            var s = new State { name = name, length = length, next = next };
            s.events.AddRange(events);
            states[name] = s;
            if (current == null) current = name;
            return s;
        }
        /// <summary>Host side: a trigger that leads from a state (null: any state) to another.</summary>
        public void AddTrigger(string trigger, string to, string from = null) => transitions.Add((trigger, from, to));

        public string CurrentState => current;
        /// <summary>
        /// The layer argument is ignored, because the stub animator has a single layer.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) => new AnimatorStateInfo { state = current };
        public void Play(string state, int layer = -1, float normalizedTime = 0)
        {
            // An unknown state name still becomes current, and Step then does nothing for it,
            // where Unity logs a warning that the state could not be found.
            current = state;
            stateTime = states.TryGetValue(state, out var s) ? s.length * normalizedTime : 0;
        }
        public void SetTrigger(string name) => triggers.Add(name);
        public void SetFloat(string name, float v) => floats[name] = v;
        public float GetFloat(string name) => floats.TryGetValue(name, out var v) ? v : 0;

        /// <summary>
        /// Trigger transitions switch at once, with no blending or exit time, and floats set with
        /// SetFloat drive no transition, unlike conditions in a Unity controller.
        /// </summary>
        internal void Step(float dt)
        {
            if (!enabled || current == null) return;
            foreach (var t in transitions)
                if (triggers.Contains(t.trigger) && (t.from == null || t.from == current))
                {
                    triggers.Remove(t.trigger);
                    Play(t.to);
                    break;
                }
            if (!states.TryGetValue(current, out var s)) return;
            float before = stateTime;
            stateTime += dt * speed;
            string was = current;
            foreach (var e in s.events)
                if (e.at > before && e.at <= stateTime || before == 0 && e.at == 0)
                {
                    Host.Send(gameObject, e.method, null, SendMessageOptions.RequireReceiver);
                    if (current != was) return;
                }
            if (stateTime >= s.length && current == was)
            {
                if (s.next != null) Play(s.next);
                else stateTime -= s.length;
            }
        }
    }

    public class ParticleSystem : Component
    {
        public struct Particle
        {
            public Vector3 position, velocity;
            public float lifetime, startLifetime, size;
            public Color color;
        }
        List<Particle> live = new List<Particle>();
        internal override void AfterCopy() => live = new List<Particle>(live);
        public bool isPlaying { get; private set; }
        public bool enableEmission = true;
        public bool playOnAwake;
        public float startLifetime = 2, startSize = 0.3f, emissionRate;
        float pending;
        public int particleCount => live.Count;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        /// <summary>
        /// New particles scatter within half a unit of the object with a random velocity under one
        /// and a white colour; Unity's shape, speed and colour settings have no counterpart here.
        /// </summary>
        public void Emit(int count)
        {
            for (int i = 0; i < count; i++)
                live.Add(new Particle
                {
                    position = transform.position + Random.insideUnitSphere * 0.5f,
                    velocity = Random.insideUnitSphere,
                    lifetime = startLifetime, startLifetime = startLifetime, size = startSize, color = Color.white
                });
        }
        public int GetParticles(Particle[] into)
        {
            int n = Math.Min(into.Length, live.Count);
            live.CopyTo(0, into, 0, n);
            return n;
        }
        /// <summary>A particle written back with a negative lifetime is gone.</summary>
        public void SetParticles(Particle[] from, int size)
        {
            live.Clear();
            live.AddRange(from.Take(size).Where(p => p.lifetime > 0));
        }
        bool begun;
        internal void Step(float dt)
        {
            // Play on awake takes effect at the first host step, not when the component wakes as
            // in Unity.
            if (!begun) { begun = true; if (playOnAwake) Play(); }
            if (isPlaying && enableEmission && emissionRate > 0)
            {
                pending += emissionRate * dt;
                Emit((int)pending);
                pending -= (int)pending;
            }
            for (int i = live.Count - 1; i >= 0; i--)
            {
                Particle p = live[i];
                p.lifetime -= dt;
                p.position += p.velocity * dt;
                if (p.lifetime <= 0) live.RemoveAt(i); else live[i] = p;
            }
        }
    }

    public class AudioClip : Object
    {
        /// <summary>A blank placeholder clip lasts one second.</summary>
        public float length = 1;
    }
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1;
        bool playing, paused;
        float played;
        public bool isPlaying => playing && !paused;
        public void Play()
        {
            if (paused && playing) { paused = false; return; }
            if (clip == null) return;
            playing = true; paused = false; played = 0;
            Started(clip, loop);
        }
        public void Stop() { playing = paused = false; }
        public void Pause() => paused = true;
        public void PlayOneShot(AudioClip c) => Started(c, false);
        /// <summary>
        /// Only prints the clip, where Unity creates a temporary object that plays the sound at
        /// that point.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip c, Vector3 at) => Started(c, false);
        static void Started(AudioClip c, bool loop) => Host.Print("[sound] " + c.name + (loop ? " (loop)" : ""));
        internal void Step(float dt)
        {
            if (!isPlaying || clip == null) return;
            played += dt;
            if (!loop && played >= clip.length) playing = false;
        }
    }
}
