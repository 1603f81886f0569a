// Stand-in for the Unity engine: objects, components, the hierarchy and messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public enum Space { World, Self }

    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>Destroys obj at the end of the frame, or t seconds later.</summary>
        public static void Destroy(Object obj, float t = 0f) => Engine.Destroy(obj, t);

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be copied, its children are left behind and each component is
            // a shallow copy, while Unity clones the whole hierarchy with its serialized fields.
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var component in source.components.Where(c => !(c is Transform)))
            {
                var clone = component.Clone();
                if (clone is MonoBehaviour behaviour) behaviour.started = false;
                copy.Attach(clone);
            }
            return copy;
        }

        internal virtual void Destroyed() => destroyed = true;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        internal bool activeInHierarchy => !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
            Engine.StopCoroutines();
        }

        /// <summary>Finds an object by name among those active with all their parents.</summary>
        public static GameObject Find(string name) => Engine.scene.FirstOrDefault(go => go.name == name && go.activeInHierarchy);

        public T AddComponent<T>() where T : Component, new() => Attach(new T());

        internal T Attach<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponentsInChildren<T>() => Tree().Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<T>()).ToArray();

        IEnumerable<GameObject> Tree() => new[] { this }.Concat(transform.children.SelectMany(child => child.gameObject.Tree()));

        /// <summary>
        /// Messages reach inactive objects too, while Unity sends none to inactive objects.
        /// </summary>
        public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver) => Send(new[] { this }, methodName, null, options);

        public void SendMessage(string methodName, object value, SendMessageOptions options) => Send(new[] { this }, methodName, value, options);

        public void BroadcastMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver) => Send(Tree().ToArray(), methodName, null, options);

        static void Send(GameObject[] objects, string methodName, object value, SendMessageOptions options)
        {
            var received = false;
            foreach (var behaviour in objects.SelectMany(go => go.components.OfType<MonoBehaviour>()).ToArray())
                received |= behaviour.Call(methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Console.WriteLine("SendMessage " + methodName + " has no receiver!");
        }

        internal override void Destroyed()
        {
            foreach (var child in transform.children.ToArray()) child.gameObject.Destroyed();
            base.Destroyed();
            Engine.scene.Remove(this);
            transform.parent = null;
            Engine.StopCoroutines();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public string tag
        {
            get => gameObject.tag;
            set => gameObject.tag = value;
        }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal Component Clone() => (Component)MemberwiseClone();

        internal override void Destroyed()
        {
            base.Destroyed();
            gameObject.components.Remove(this);
            Engine.StopCoroutines();
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Setting enabled calls neither OnEnable nor OnDisable, unlike Unity.
        /// </summary>
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal bool running => enabled && gameObject.activeInHierarchy;

        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        /// <summary>Calls the method of that name, public or not; one that returns IEnumerator runs as a coroutine.</summary>
        internal bool Call(string methodName, object value = null)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return false;
            var result = method.Invoke(this, method.GetParameters().Length == 1 ? new[] { value } : null);
            if (result is IEnumerator routine) StartCoroutine(routine);
            return true;
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        /// <summary>
        /// A plain stored world position: moving a parent does not move its children, as it would
        /// in Unity.
        /// </summary>
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public void Rotate(Vector3 eulers, Space relativeTo = Space.Self) =>
            rotation = relativeTo == Space.Self ? rotation * Quaternion.Euler(eulers) : Quaternion.Euler(eulers) * rotation;
    }
}
