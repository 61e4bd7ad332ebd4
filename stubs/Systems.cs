// Stand-in for the Unity engine's static services (UnityEngine.dll): only the members the scripts in
// src/ call. Time and Input are set by the host; LoadLevel records the scene asked for.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        public static readonly HashSet<int> mouseButtonsDown = new HashSet<int>();
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        /// <summary>
        /// True for as long as the host keeps the key in keysDown, unlike Unity, where it is true
        /// only in the frame the key went down.
        /// </summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return mouseButtonsDown.Contains(button);
        }

        /// <summary>
        /// An axis not set gives 0 here, unlike Unity, which throws ArgumentException for an axis
        /// not set up in the input manager.
        /// </summary>
        public static float GetAxis(string axisName)
        {
            float value;
            axes.TryGetValue(axisName, out value);
            return value;
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static int GetInt(string key)
        {
            int value;
            values.TryGetValue(key, out value);
            return value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Application
    {
        public static int loadedLevel;
        /// <summary>The scene name or index of the last LoadLevel call, for the host to load.</summary>
        public static object requestedLevel;

        public static void LoadLevel(string name)
        {
            requestedLevel = name;
        }

        public static void LoadLevel(int index)
        {
            requestedLevel = index;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        /// <summary>
        /// The context is ignored; Unity uses it to point at the object in the editor.
        /// </summary>
        public static void Log(object message, Object context)
        {
            Console.WriteLine(message);
        }
    }

    public static class Mathf
    {
        public static int CeilToInt(float f)
        {
            return (int)Math.Ceiling(f);
        }

        public static float Abs(float f)
        {
            return Math.Abs(f);
        }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }

    public static class GUI
    {
        public static GUISkin skin = new GUISkin();
        public static Color contentColor;
        /// <summary>Each label drawn, at its place on screen, for the host to show.</summary>
        public static readonly List<KeyValuePair<Rect, string>> labels = new List<KeyValuePair<Rect, string>>();
        static readonly Stack<Rect> groups = new Stack<Rect>();

        public static void BeginGroup(Rect position)
        {
            groups.Push(Offset(position));
        }

        public static void EndGroup()
        {
            groups.Pop();
        }

        public static void Label(Rect position, string text)
        {
            labels.Add(new KeyValuePair<Rect, string>(Offset(position), text));
        }

        static Rect Offset(Rect position)
        {
            if (groups.Count > 0)
            {
                position.x += groups.Peek().x;
                position.y += groups.Peek().y;
            }
            return position;
        }
    }

    public static class Physics
    {
        // A collider is hit when its object is active and its position lies within half a unit of the ray.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            float nearest = maxDistance;
            foreach (GameObject g in GameObject.scene)
            {
                Collider collider = g.GetComponent<Collider>();
                Vector3 toObject = g.transform.position - ray.origin;
                float along = Vector3.Dot(toObject, ray.direction);
                if (g.active && collider != null && along >= 0 && along <= nearest
                    && (toObject - ray.direction * along).magnitude <= 0.5f)
                {
                    nearest = along;
                    hitInfo.collider = collider;
                }
            }
            return hitInfo.collider != null;
        }
    }
}
