// Stand-in for the Unity engine, with no physics or rendering: only what the game's scripts use.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component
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
        internal bool started;

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// Keeps world places only: a child does not move or turn with its parent.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 position;

        public Quaternion rotation = Quaternion.identity;

        public Transform parent;

        public Vector3 forward => rotation * new Vector3(0, 0, 1);

        /// <summary>
        /// Finds a direct child by its exact name.
        /// </summary>
        public Transform Find(string name)
        {
            return GameObject.scene.Select(g => g.transform).FirstOrDefault(t => t.parent == this && t.gameObject.name == name);
        }

        public void LookAt(Transform target)
        {
            rotation = Quaternion.LookRotation(target.position - position);
        }
    }

    /// <summary>
    /// Moves nothing: it keeps the force it was given.
    /// </summary>
    public class Rigidbody : Component
    {
        public Vector3 force;

        public void AddForce(Vector3 force)
        {
            this.force += force;
        }
    }

    public class Light : Behaviour
    {
        public float intensity;
    }

    public class Collision
    {
        public GameObject gameObject;
    }
}
