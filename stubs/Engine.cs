// A stand-in for the Unity engine: objects, components, scripts and the frame loop that drives them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        public override string ToString() => name;

        /// <summary>Copies the object, its components and its children under the parent.</summary>
        public static GameObject Instantiate(GameObject original, Transform parent, bool worldPositionStays)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.SetActive(original.activeSelf);
            copy.transform.localScale = original.transform.localScale;
            copy.transform.parent = parent;
            if (worldPositionStays) copy.transform.position = original.transform.position;
            else copy.transform.local = original.transform.local;
            foreach (var component in original.components.Where(c => c is not Transform))
            {
                // MemberwiseClone copies field values as they are, so a copied script still points
                // at the original's objects; Unity remaps references inside the copied hierarchy
                // to the copies.
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.Attach(clone);
            }
            foreach (var child in original.transform.children.ToList())
                Instantiate(child.gameObject, copy.transform, false);
            return copy;
        }

        /// <summary>Removes the object and its children from the scene.</summary>
        public static void Destroy(GameObject obj)
        {
            // Removal happens at once, where Unity destroys at the end of the frame.
            foreach (var child in obj.transform.children.ToList()) Destroy(child.gameObject);
            obj.transform.parent = null;
            obj.destroyed = true;
            GameObject.all.Remove(obj);
        }

        /// <summary>Keeps a root object, with what it holds, through scene loads.</summary>
        public static void DontDestroyOnLoad(GameObject target) => target.kept = true;
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool kept, destroyed;

        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public Transform transform { get; }

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        /// <summary>
        /// Only the flag flips: no OnEnable or OnDisable is sent, unlike Unity.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>Adds a component; a script gets its Awake message at once.</summary>
        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            return Attach(component);
        }

        internal Component Attach(Component component)
        {
            components.Add(component);
            if (component is MonoBehaviour script)
            {
                script.started = false;
                // Awake runs here even on an inactive object; Unity waits until the object is
                // first active.
                script.Call("Awake");
            }
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Any tag string is accepted here, while Unity throws for a tag not defined in the
        /// project.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => all.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);

        /// <summary>Calls the named method, public or private, on every script of this object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A method that no script has is skipped silently; Unity's default SendMessage logs an
            // error when nothing receives it.
            foreach (var script in components.OfType<MonoBehaviour>().ToList()) script.Call(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public bool CompareTag(string tag) => gameObject.tag == tag;
    }

    public class Transform : Component
    {
        internal Vector3 local;
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 position
        {
            get => parent == null ? local : parent.position + local;
            set => local = parent == null ? value : value - parent.position;
        }

        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        /// <summary>Setting the parent keeps the world position.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                var world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public void Translate(Vector3 translation) => position += translation;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>Runs the routine to its first yield now; the frames resume it.</summary>
        public void StartCoroutine(IEnumerator routine) => new Engine.Routine(this, routine).Step();

        internal void Call(string message, object value = null)
        {
            var method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            var arguments = method?.GetParameters().Length == 1 ? new[] { value } : null;
            method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, arguments, null);
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    /// <summary>The stand-in's own driver: the engine runs frames itself, here the caller does.</summary>
    public static class Engine
    {
        static readonly List<Routine> routines = new List<Routine>();

        /// <summary>
        /// One frame: Start for scripts new to it, FixedUpdate, each Rigidbody2D moved by its velocity,
        /// Update, playing sounds advanced, then the coroutines whose wait is over resumed.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            var waiting = routines.ToList();
            foreach (var script in Live<MonoBehaviour>().Where(s => !s.started))
            {
                script.started = true;
                script.Call("Start");
            }
            // FixedUpdate runs once per frame with the frame's deltaTime, where Unity runs it on a
            // fixed timestep, zero or more times per frame.
            foreach (var script in Live<MonoBehaviour>().Where(s => s.started)) script.Call("FixedUpdate");
            foreach (var body in Live<Rigidbody2D>()) body.transform.position += (Vector3)(body.velocity * deltaTime);
            foreach (var script in Live<MonoBehaviour>().Where(s => s.started)) script.Call("Update");
            foreach (var audio in Live<AudioSource>().Where(a => a.isPlaying)) audio.time += deltaTime;
            foreach (var routine in waiting.Where(r => Time.time >= r.resumeAt))
            {
                // Coroutines of an inactive object still resume here; Unity stops them when the
                // object is deactivated.
                if (routine.owner.gameObject.destroyed) routines.Remove(routine);
                else routine.Step();
            }
        }

        static IEnumerable<T> Live<T>()
        {
            foreach (var obj in GameObject.all.ToList())
                foreach (var component in obj.components.OfType<T>().ToList())
                    if (!obj.destroyed && obj.activeInHierarchy) yield return component;
        }

        internal sealed class Routine
        {
            internal readonly MonoBehaviour owner;
            readonly IEnumerator body;
            internal float resumeAt;

            internal Routine(MonoBehaviour owner, IEnumerator body)
            {
                this.owner = owner;
                this.body = body;
                routines.Add(this);
            }

            internal void Step()
            {
                if (!body.MoveNext()) routines.Remove(this);
                else resumeAt = body.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Application
    {
        public static event Action quitting;

        /// <summary>Ends play: raises quitting; the process goes on.</summary>
        public static void Quit() => quitting?.Invoke();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
