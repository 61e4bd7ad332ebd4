// Stand-in only, no part of Unity: what the host (the example and the tests) calls to play the
// engine's part around the stand-in engine: loading a scene, running a coroutine.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Host
    {
        public static IReadOnlyList<GameObject> objects { get { return GameObject.scene; } }

        /// <summary>Empties the scene, as the engine does when it loads the level with this index.</summary>
        public static void LoadScene(int level)
        {
            GameObject.scene.Clear();
            Application.loadedLevel = level;
            Application.requestedLevel = null;
            GUI.labels.Clear();
        }

        /// <summary>A fresh start: new scene, no saved values, time 0 and no input.</summary>
        public static void Reset()
        {
            LoadScene(0);
            PlayerPrefs.DeleteAll();
            Time.time = 0;
            Input.mousePosition = new Vector3();
            Input.keysDown.Clear();
            Input.mouseButtonsDown.Clear();
            Input.axes.Clear();
        }

        /// <summary>Runs a coroutine to its end, moving Time.time on by each WaitForSeconds it yields.</summary>
        public static void Run(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
                WaitForSeconds wait = routine.Current as WaitForSeconds;
                if (wait != null)
                {
                    Time.time += wait.seconds;
                }
            }
        }
    }
}
