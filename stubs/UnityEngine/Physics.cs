// Stand-in for the Unity engine: 2D bodies and trigger colliders, and the keyboard and mouse wheel
// that the host drives. It is not Unity; see README.md.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>A body with mass 1 and no gravity, moved at each fixed step.</summary>
    public sealed class Rigidbody2D : Component
    {
        Vector2 force;
        Vector2? target;

        public Vector2 velocity { get; set; }

        public Vector2 position
        {
            get => transform.position;
            set => transform.position = new Vector3(value.x, value.y, transform.position.z);
        }

        /// <summary>Taken at the next fixed step.</summary>
        public void MovePosition(Vector2 position) => target = position;

        public void AddForce(Vector2 force) => this.force += force;

        internal void Step(float step)
        {
            velocity += force * step;
            force = Vector2.zero;
            position = target ?? position + velocity * step;
            target = null;
        }
    }

    /// <summary>Every collider acts as a trigger.</summary>
    public abstract class Collider2D : Behaviour
    {
        internal abstract Vector2 Extents { get; }
    }

    public sealed class BoxCollider2D : Collider2D
    {
        [SerializeField] Vector2 m_Size = new Vector2(1f, 1f);

        public Vector2 size { get => m_Size; set => m_Size = value; }

        /// <summary>
        /// The box has no offset and ignores rotation, so it stays axis-aligned; Unity's box
        /// collider turns with the object.
        /// </summary>
        internal override Vector2 Extents => new Vector2(m_Size.x * System.Math.Abs(transform.localScale.x), m_Size.y * System.Math.Abs(transform.localScale.y)) * 0.5f;
    }

    public static class Physics2D
    {
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        internal static void Reset() => touching.Clear();

        /// <summary>Moves the bodies, then sends OnTriggerEnter2D to both objects of each pair that begins to overlap.</summary>
        internal static void Step(float step)
        {
            var live = Engine.objects.Where(o => o.activeSelf).ToList();
            foreach (var body in live.SelectMany(o => o.components.OfType<Rigidbody2D>()).ToList())
            {
                body.Step(step);
            }
            var colliders = live.SelectMany(o => o.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            var entered = new List<(Collider2D a, Collider2D b)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    var pair = (colliders[i], colliders[j]);
                    // Any two enabled colliders on different active objects count, with or without
                    // a Rigidbody2D, and only entering is reported, never stay or exit; Unity
                    // sends trigger messages only when at least one of the pair has a Rigidbody2D.
                    if (!ReferenceEquals(pair.Item1.gameObject, pair.Item2.gameObject) && Overlap(pair.Item1, pair.Item2))
                    {
                        now.Add(pair);
                        if (!touching.Contains(pair))
                        {
                            entered.Add(pair);
                        }
                    }
                }
            }
            touching = now;
            foreach (var (a, b) in entered)
            {
                Send(a.gameObject, b);
                Send(b.gameObject, a);
            }
        }

        static bool Overlap(Collider2D a, Collider2D b)
        {
            Vector2 distance = a.transform.position - b.transform.position;
            Vector2 reach = a.Extents + b.Extents;
            return System.Math.Abs(distance.x) < reach.x && System.Math.Abs(distance.y) < reach.y;
        }

        static void Send(GameObject gameObject, Collider2D other)
        {
            foreach (var behaviour in gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                Engine.Call(behaviour, "OnTriggerEnter2D", other);
            }
        }
    }

    public enum KeyCode
    {
        None = 0,
        Return = 13,
        Space = 32,
        A = 97,
        B = 98,
        C = 99,
        D = 100,
        S = 115,
        W = 119,
        X = 120,
        Z = 122,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276,
    }

    /// <summary>Keys and the wheel are driven by the host with PressKey, ReleaseKey and ScrollWheel.</summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static float scroll;

        public static bool anyKeyDown => down.Count > 0;

        public static bool GetKey(KeyCode key) => held.Contains(key);

        /// <summary>True only in the frame the key went down.</summary>
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        /// <summary>-1, 0 or 1 from the arrows and A/D, S/W; "Mouse ScrollWheel" is this frame's wheel turn.</summary>
        public static float GetAxisRaw(string axisName)
        {
            switch (axisName)
            {
                case "Horizontal":
                    return Axis(KeyCode.LeftArrow, KeyCode.A, KeyCode.RightArrow, KeyCode.D);
                case "Vertical":
                    return Axis(KeyCode.DownArrow, KeyCode.S, KeyCode.UpArrow, KeyCode.W);
                case "Mouse ScrollWheel":
                    return scroll;
                default:
                    return 0f;
            }
        }

        /// <summary>
        /// The same raw -1, 0 or 1 value is returned; Unity's GetAxis smooths keyboard axes by the
        /// sensitivity and gravity settings, so its value ramps between them.
        /// </summary>
        public static float GetAxis(string axisName) => GetAxisRaw(axisName);

        static float Axis(KeyCode negative, KeyCode negative2, KeyCode positive, KeyCode positive2)
        {
            return (GetKey(positive) || GetKey(positive2) ? 1f : 0f) - (GetKey(negative) || GetKey(negative2) ? 1f : 0f);
        }

        public static void PressKey(KeyCode key)
        {
            if (held.Add(key))
            {
                down.Add(key);
            }
        }

        public static void ReleaseKey(KeyCode key) => held.Remove(key);

        public static void ScrollWheel(float amount) => scroll += amount;

        internal static void EndFrame()
        {
            down.Clear();
            scroll = 0f;
        }

        internal static void Reset()
        {
            held.Clear();
            EndFrame();
        }
    }
}
