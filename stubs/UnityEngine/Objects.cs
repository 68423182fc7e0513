// Stand-in for the Unity engine: objects, components and behaviours, flat (no parent/child hierarchy).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // As in Unity, an object reference tests false when it is null.
        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null); }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool active = true;
        public readonly List<Component> components = new List<Component>();
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            PlayerLoop.scene.Add(this);
        }

        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

        // Only active objects are found, as in Unity.
        public static GameObject Find(string name)
        {
            return PlayerLoop.scene.Find(o => o.active && o.name == name);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component { return (T)components.Find(c => c is T); }

        public Component GetComponent(string type) { return components.Find(c => c.GetType().Name == type); }

        // Calls the named method, private ones too, on every behaviour of this object that has it.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var b in components.ToArray())
                if (b is MonoBehaviour) PlayerLoop.Call((MonoBehaviour)b, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public GUITexture guiTexture { get { return gameObject.GetComponent<GUITexture>(); } }
        public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
        public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }

        // Unity 4: a component's active flag is its game object's.
        public bool active { get { return gameObject.active; } set { gameObject.active = value; } }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public static void print(object message) { Debug.Log(message); }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        // No rotation is kept: up is the world's up, and a point is only moved by the position.
        public Vector3 up { get { return Vector3.up; } }

        public Vector3 InverseTransformPoint(Vector3 point) { return point - position; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }
}
