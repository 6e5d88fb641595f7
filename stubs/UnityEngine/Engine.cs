// Stand-in for the Unity engine's objects and frame loop: only the members that the game calls.
// Engine.Frame plays one engine frame: Start for new behaviours, then the waiting coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Copies a GameObject with its components and child objects; references inside the copy
        /// point at the copy.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            Dictionary<object, object> copies = new Dictionary<object, object>();
            // Anything but a GameObject throws InvalidCastException here, unlike Unity, which also
            // clones components. The copy also keeps the original's name, where Unity appends
            // (Clone).
            GameObject copy = ((GameObject) original).Copy(copies, null);
            foreach (object part in new List<object>(copies.Values))
            {
                if (!(part is Component))
                    continue;
                for (Type t = part.GetType(); t != typeof(Object); t = t.BaseType)
                    foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(part);
                        if (value != null && copies.ContainsKey(value))
                            field.SetValue(part, copies[value]);
                    }
            }
            foreach (object part in copies.Values)
                if (part is MonoBehaviour)
                    Engine.Add((MonoBehaviour) part);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }

        public Renderer renderer { get { return gameObject.renderer; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Copy()
        {
            return (Component) MemberwiseClone();
        }
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message)
        {
            Debug.Log(message);
        }

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(this, routine);
        }

        public void StopAllCoroutines()
        {
            Engine.routines.RemoveAll(r => r.owner == this);
        }
    }

    public class Transform
    {
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Vector3 localPosition;
        public readonly GameObject gameObject;
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        internal Transform(GameObject owner)
        {
            gameObject = owner;
        }

        public Transform parent
        {
            get { return parentTransform; }
            // Relinks the child without touching localPosition or localScale, unlike Unity, whose
            // parent setter keeps the world position by changing them.
            set
            {
                if (parentTransform != null)
                    parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null)
                    value.children.Add(this);
            }
        }
    }

    public class GameObject : Object
    {
        public readonly Transform transform;
        private readonly List<Component> components = new List<Component>();
        private bool isActive = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform(this);
        }

        /// <summary>
        /// Activating an inactive object sends OnEnable to its components.
        /// </summary>
        public bool active
        {
            get { return isActive; }
            set
            {
                // Deactivating sends nothing, and child objects get no OnEnable. Unity sends
                // OnDisable on deactivation and enables the children's components too.
                bool enabling = value && !isActive;
                isActive = value;
                if (enabling)
                    SendMessage("OnEnable");
            }
        }

        /// <summary>
        /// False when this object or one of its parents is inactive.
        /// </summary>
        public bool activeInHierarchy
        {
            get { return isActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public Renderer renderer
        {
            // Adds a Renderer when none exists, unlike Unity, where this gives null.
            get { return GetComponent<Renderer>() ?? AddComponent<Renderer>(); }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T) AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component) Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour)
                Engine.Add((MonoBehaviour) component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
                if (component is T)
                    return (T) component;
            return null;
        }

        /// <summary>
        /// Inactive children are included, unlike Unity, whose default skips them.
        /// </summary>
        public T[] GetComponentsInChildren<T>() where T : Component
        {
            List<T> found = new List<T>();
            foreach (Component component in components)
                if (component is T)
                    found.Add((T) component);
            foreach (Transform child in transform.children)
                found.AddRange(child.gameObject.GetComponentsInChildren<T>());
            return found.ToArray();
        }

        /// <summary>
        /// Calls the named method on every component that has it.
        /// </summary>
        public void SendMessage(string methodName, params object[] args)
        {
            // A method that no component has is skipped silently, unlike Unity, which by default
            // logs an error.
            foreach (Component component in components.ToArray())
                Engine.Call(component, methodName, args);
        }

        internal GameObject Copy(Dictionary<object, object> copies, Transform parent)
        {
            GameObject copy = new GameObject(name);
            copy.isActive = isActive;
            copy.transform.parent = parent;
            copies[this] = copy;
            foreach (Component component in components)
            {
                Component part = component.Copy();
                copies[component] = part;
                copy.components.Add(part);
            }
            foreach (Transform child in transform.children)
                child.gameObject.Copy(copies, copy.transform);
            return copy;
        }
    }

    /// <summary>
    /// The engine's part: Awake and OnEnable when a behaviour is added, Start before its first
    /// frame, coroutines stepped each frame against the engine's clock.
    /// </summary>
    public static class Engine
    {
        public static float time;
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Routine> routines = new List<Routine>();
        private static readonly List<MonoBehaviour> unstarted = new List<MonoBehaviour>();

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public float wakeAt;
        }

        /// <summary>
        /// Forgets the last scene, so that a new one can be built.
        /// </summary>
        public static void Reset()
        {
            time = 0;
            behaviours.Clear();
            routines.Clear();
            unstarted.Clear();
        }

        public static void Frame(float seconds)
        {
            time += seconds;
            List<Routine> waiting = new List<Routine>(routines);
            foreach (MonoBehaviour behaviour in unstarted.ToArray())
                if (behaviour.gameObject.active)
                {
                    unstarted.Remove(behaviour);
                    Call(behaviour, "Start");
                }
            foreach (Routine routine in waiting)
                if (routines.Contains(routine) && time >= routine.wakeAt)
                    Step(routine);
        }

        internal static void Add(MonoBehaviour behaviour)
        {
            behaviours.Add(behaviour);
            unstarted.Add(behaviour);
            // Awake runs even on an inactive object, unlike Unity, which waits until the object
            // becomes active.
            Call(behaviour, "Awake");
            if (behaviour.gameObject.active)
                Call(behaviour, "OnEnable");
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
        {
            Routine routine = new Routine { owner = owner, steps = steps };
            routines.Add(routine);
            Step(routine);
        }

        private static void Step(Routine routine)
        {
            if (!routine.steps.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
            routine.wakeAt = time + (wait == null ? 0 : wait.seconds);
        }

        internal static void Call(object target, string methodName, params object[] args)
        {
            foreach (MethodInfo method in target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (method.Name == methodName && method.GetParameters().Length == args.Length)
                {
                    try
                    {
                        method.Invoke(target, args);
                    }
                    catch (TargetInvocationException e)
                    {
                        ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    }
                    return;
                }
        }
    }
}
