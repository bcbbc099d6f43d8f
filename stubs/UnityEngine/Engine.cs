// Stand-in for the Unity engine, with no physics or rendering: only what the game's scripts use.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }

        public static float deltaTime { get; internal set; }
    }

    /// <summary>
    /// Saved in memory only; a key never set reads 0.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.GetValueOrDefault(key);

        public static void SetInt(string key, int value) => ints[key] = value;
    }

    /// <summary>
    /// The engine's own part: one frame over the live scene.
    /// </summary>
    public static class Engine
    {
        internal static List<Object> doomed = new List<Object>();

        /// <summary>
        /// Advances the clock, calls Start once before the first Update and then Update on each
        /// enabled MonoBehaviour, then removes what Destroy marked.
        /// </summary>
        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>().Where(b => b.enabled))
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
                Call(behaviour, "Update");
            }
            foreach (Object obj in doomed)
            {
                obj.destroyed = true;
                GameObject.scene.Remove(obj as GameObject);
            }
            doomed.Clear();
        }

        /// <summary>
        /// Starts a new, empty scene at time 0.
        /// </summary>
        public static void Clear()
        {
            GameObject.scene.Clear();
            doomed.Clear();
            Time.time = 0;
        }

        internal static void Call(MonoBehaviour behaviour, string methodName, params object[] args)
        {
            behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, args);
        }
    }
}
