// Stand-in for the Unity engine: only the members that the scripts call, doing what those calls need.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 up => new Vector3(0, 1, 0);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public class Transform
    {
        public Vector3 position, eulerAngles;

        public void Rotate(Vector3 axis, float angle)
        {
            // Angles just add up with no wrap, so turning by -50 gives -50, whereas Unity reports
            // eulerAngles within 0 to 360.
            eulerAngles = eulerAngles + axis * angle;
        }
    }

    public class GameObject
    {
        public string name;
        public Transform transform = new Transform();
        public bool activeSelf { get; private set; } = true;
        /// <summary>
        /// Parents are ignored here, unlike Unity, where an inactive parent makes this false.
        /// </summary>
        public bool activeInHierarchy => activeSelf;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (activeSelf)
            {
                Enable(component);
            }
            return component;
        }

        /// <summary>
        /// Turning an object off calls no OnDisable here, unlike Unity.
        /// </summary>
        public void SetActive(bool value)
        {
            if (value == activeSelf)
            {
                return;
            }
            activeSelf = value;
            if (value)
            {
                components.ForEach(Enable);
            }
        }

        //Awake the first time a component is on an active object, then OnEnable each time it becomes active
        void Enable(Component component)
        {
            if (!component.awoken)
            {
                component.awoken = true;
                Call(component, "Awake", null);
            }
            Call(component, "OnEnable", null);
        }

        /// <summary>
        /// Nothing happens when no component has the method, whereas Unity's default logs an error
        /// for a missing receiver.
        /// </summary>
        public void SendMessage(string methodName) => components.ForEach(c => Call(c, methodName, null));

        public void SendMessage(string methodName, object value) => components.ForEach(c => Call(c, methodName, new[] { value }));

        static void Call(Component component, string methodName, object[] arguments)
        {
            for (var type = component.GetType(); type != null; type = type.BaseType)
            {
                var method = type.GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (method != null)
                {
                    method.Invoke(component, arguments);
                    return;
                }
            }
        }
    }

    public class Component
    {
        public GameObject gameObject;
        internal bool awoken;
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Debug.Log(message);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Time
    {
        public static float deltaTime;
    }

    //the host fills these with the keys that went down and are held this frame
    public static class Input
    {
        public static readonly HashSet<string> keysDown = new HashSet<string>(), keysHeld = new HashSet<string>();

        public static bool GetKeyDown(string name) => keysDown.Contains(name);

        public static bool GetKey(string name) => keysHeld.Contains(name);
    }
}
