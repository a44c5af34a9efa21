// Stand-in for the Unity engine, which can't run here: the host's loop that runs frames and delivers
// clicks and key presses, and Input, Random and Application as the scripts see them.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        /// <summary>
        /// The names of the clips played, in order; whoever reports them clears the list.
        /// </summary>
        public static readonly List<string> played = new List<string>();

        /// <summary>
        /// Drops the objects and sounds of the scene before, so that a new one can be built.
        /// </summary>
        public static void NewScene()
        {
            objects.Clear();
            played.Clear();
        }

        /// <summary>
        /// Start once on each script whose object is active in the hierarchy, then Update on each.
        /// </summary>
        public static void Frame()
        {
            List<MonoBehaviour> live = objects.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour script in live)
            {
                if (!script.started)
                {
                    script.started = true;
                    script.SendMessage("Start");
                }
            }
            foreach (MonoBehaviour script in live)
                script.SendMessage("Update");
            Input.keyDown = null;
        }

        /// <summary>
        /// A left click reaches the object only when it is active in the hierarchy and has an enabled
        /// Collider2D; then a frame runs. Returns whether it reached it.
        /// </summary>
        public static bool Click(GameObject target)
        {
            Collider2D collider = target.GetComponent<Collider2D>();
            if (!target.activeInHierarchy || collider == null || !collider.enabled)
                return false;
            Input.mouseButtonDown = true;
            foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().ToList())
                script.SendMessage("OnMouseDown");
            Input.mouseButtonDown = false;
            Frame();
            return true;
        }

        /// <summary>
        /// The key counts as pressed for the one frame that this runs.
        /// </summary>
        public static void PressKey(string key)
        {
            Input.keyDown = key;
            Frame();
        }
    }

    public static class Input
    {
        internal static bool mouseButtonDown;
        internal static string keyDown;

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && mouseButtonDown;
        }

        public static bool GetKeyDown(string name)
        {
            return name == keyDown;
        }
    }

    public static class Random
    {
        private static readonly System.Random generator = new System.Random();

        /// <summary>
        /// From min to max, max excluded.
        /// </summary>
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }

    public static class Application
    {
        public static event System.Action quitting;

        public static void Quit()
        {
            quitting?.Invoke();
        }
    }
}
