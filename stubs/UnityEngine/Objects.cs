// A stand-in for the Unity engine, not the engine: objects, components and messages, with no
// scene files. The host (the example or a test) builds the objects and sends the messages.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Keeps the object (or the object of a component) alive when another scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.kept = true;
        }
    }

    public class GameObject : Object
    {
        /// <summary>
        /// Every object of the loaded scenes and every kept one, in the order of creation.
        /// </summary>
        internal static readonly List<GameObject> live = new List<GameObject>();

        readonly List<Component> components = new List<Component>();
        internal bool kept;

        public string name;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            live.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>
        /// The first component of type T or of a subtype, else null.
        /// </summary>
        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default;
        }

        /// <summary>
        /// A live, active object with this name, else null.
        /// </summary>
        public static GameObject Find(string name)
        {
            return live.Find(go => go.activeSelf && go.name == name);
        }

        /// <summary>
        /// Calls the method of that name, public or not, on each component that has it, as the
        /// engine sends Awake, Start, Update, triggers and collisions. An inactive object gets
        /// nothing.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeSelf)
            {
                return;
            }
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null)
                {
                    method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    /// <summary>
    /// Nothing is drawn: enabled only records whether the object would be.
    /// </summary>
    public class Renderer : Behaviour
    {
    }

    /// <summary>
    /// There is no parenting: position and localPosition are one and the same.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 localPosition
        {
            get { return position; }
            set { position = value; }
        }

        /// <summary>
        /// Moves along the object's own axes.
        /// </summary>
        public void Translate(Vector3 translation)
        {
            position += rotation * translation;
        }
    }
}
