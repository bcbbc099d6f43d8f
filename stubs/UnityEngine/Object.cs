// Stand-in for the Unity engine, with no physics or rendering: only what the game's scripts use.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        internal bool destroyed;

        public static implicit operator bool(Object o)
        {
            return o != null && !o.destroyed;
        }

        /// <summary>
        /// Copies a GameObject with its components into the scene; for a component, copies its
        /// GameObject and returns the copy's component of the same type.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.components.Clear();
            foreach (Component component in source.components)
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour behaviour)
                    behaviour.started = false;
                copy.components.Add(clone);
            }
            copy.transform = copy.GetComponent<Transform>();
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            if (original is GameObject)
                return copy as T;
            return copy.components.First(c => c.GetType() == original.GetType()) as T;
        }

        /// <summary>
        /// The object is removed at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            Engine.doomed.Add(obj);
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return GameObject.scene.SelectMany(g => g.components).OfType<T>().ToArray();
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> scene = new List<GameObject>();

        internal List<Component> components = new List<Component>();

        public string tag = "Untagged";

        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public GameObject gameObject => this;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject Find(string name)
        {
            return scene.Find(g => g.name == name);
        }

        public static GameObject FindWithTag(string tag)
        {
            return scene.Find(g => g.tag == tag);
        }

        /// <summary>
        /// Calls the named method, of any visibility, on each MonoBehaviour of this object.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>())
                Engine.Call(behaviour, methodName, value);
        }
    }
}
