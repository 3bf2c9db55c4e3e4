// Stand-in for the Unity engine: objects, components, behaviours and transforms, written from what
// the scripts in src/ call. It is not Unity; see README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>Marks a private field that Instantiate copies, as Unity serializes it.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    public class Object
    {
        public virtual string name { get; set; }

        internal virtual bool destroyed => false;

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b))
            {
                return IsNull(a) && IsNull(b);
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static implicit operator bool(Object o) => !IsNull(o);

        public override bool Equals(object other) => ReferenceEquals(this, other);

        public override int GetHashCode() => base.GetHashCode();

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;

        /// <summary>Destroys a GameObject at the end of this frame, or once t seconds have passed.</summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            // Only GameObjects are handled, so Destroy on a component does nothing here; Unity
            // removes that component from its object.
            if (obj is GameObject gameObject)
            {
                Engine.Destroy(gameObject, t);
            }
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // The original must be a GameObject, and a component original fails the cast; Unity
            // accepts a component, clones its whole object and returns the matching component of
            // the copy.
            return (T)(Object)((GameObject)(Object)original).Clone(position, rotation);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isDestroyed;
        bool active = true;

        public GameObject(string name = "New Game Object") : this(name, false) { }

        internal GameObject(string name, bool asset)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            if (!asset)
            {
                Engine.objects.Add(this);
            }
        }

        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }
        public bool activeSelf => active;
        internal override bool destroyed => isDestroyed;

        /// <summary>
        /// This only flips the flag and sends no OnEnable or OnDisable, and setting
        /// Behaviour.enabled sends none either; in Unity both changes send those messages.
        /// </summary>
        public void SetActive(bool value) => active = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            // No Awake or OnEnable is called here or by the engine's frames; Unity calls Awake on
            // a new component of an active object at once.
            var component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag that was never defined gives an empty array here; Unity throws for a tag not
            // defined in its tag list.
            return Engine.objects.Where(o => o.active && o.tag == tag).ToArray();
        }

        /// <summary>
        /// Calls the named method, private ones too, with value if it takes one, on each behaviour of
        /// this object.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                Engine.Call(behaviour, methodName, value);
            }
        }

        /// <summary>
        /// A new object with a new instance of each component; public and [SerializeField] fields are
        /// copied, and references to this object or its components point at the clone's.
        /// </summary>
        internal GameObject Clone(Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(name + "(Clone)") { tag = tag, active = active };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = transform.localScale;
            foreach (var component in components.Skip(1))
            {
                copy.AddComponent(component.GetType());
            }
            for (int i = 1; i < components.Count; i++)
            {
                for (var type = components[i].GetType(); type != typeof(Component); type = type.BaseType)
                {
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if ((field.IsPublic || field.IsDefined(typeof(SerializeField))) && !field.IsInitOnly)
                        {
                            field.SetValue(copy.components[i], Remap(field.GetValue(components[i]), copy));
                        }
                    }
                }
            }
            return copy;
        }

        object Remap(object value, GameObject copy)
        {
            if (value is Array array)
            {
                var copied = (Array)array.Clone();
                for (int i = 0; i < copied.Length; i++)
                {
                    copied.SetValue(Remap(copied.GetValue(i), copy), i);
                }
                return copied;
            }
            if (ReferenceEquals(value, this))
            {
                return copy;
            }
            if (value is Component component && ReferenceEquals(component.gameObject, this))
            {
                return copy.components[components.IndexOf(component)];
            }
            return value;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        internal override bool destroyed => gameObject.destroyed;

        public bool CompareTag(string tag) => gameObject.tag == tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        [SerializeField] bool m_Enabled = true;

        public bool enabled { get => m_Enabled; set => m_Enabled = value; }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        public void Invoke(string methodName, float time) => Engine.Invoke(this, methodName, time, 0f);

        public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.Invoke(this, methodName, time, repeatRate);
    }

    /// <summary>Objects have no parents here, so local and world values are the same.</summary>
    public sealed class Transform : Component
    {
        public Vector3 position { get; set; }
        public Vector3 localPosition { get => position; set => position = value; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        /// <summary>Moves along the object's own axes, as Unity's default Space.Self.</summary>
        public void Translate(Vector3 translation) => position += rotation * translation;

        public void Rotate(Vector3 axis, float angle) => rotation = rotation * Quaternion.AngleAxis(angle, axis);

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal int wakeFrame;
        internal double wakeTime;
    }
}
