// Stands in for the Unity engine's player loop: the host steps frames of a length it gives, and
// each frame runs Start, Update, coroutines, triggers, then the frame's destroys and scene load.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// The loaded scene's objects and those kept by DontDestroyOnLoad, in the order they were made.
        /// </summary>
        public static readonly List<GameObject> scene = new List<GameObject>(), kept = new List<GameObject>();
        internal static readonly HashSet<GameObject> doomed = new HashSet<GameObject>();
        internal static bool building, inFrame;
        internal static string pendingScene;
        static List<(MonoBehaviour owner, IEnumerator routine, float wake)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static IEnumerable<GameObject> Live() => scene.Concat(kept);

        public static void Step(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            inFrame = true;
            var scripts = Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (var script in scripts.Where(s => !s.started)) {
                script.started = true;
                script.Call("Start");
            }
            foreach (var script in scripts)
                script.Call("Update");
            var waiting = routines;
            routines = new List<(MonoBehaviour, IEnumerator, float)>();
            foreach (var (owner, routine, wake) in waiting) {
                if (!Live().Contains(owner.gameObject)) continue;
                if (Time.time < wake) routines.Add((owner, routine, wake));
                else Resume(owner, routine);
            }
            Touch();
            scene.RemoveAll(doomed.Contains);
            kept.RemoveAll(doomed.Contains);
            doomed.Clear();
            Input.pressed = Input.released = null;
            inFrame = false;
            if (pendingScene != null)
                Load();
        }

        /// <summary>
        /// Runs a coroutine to its next yield and keeps it until the time it waits for.
        /// </summary>
        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f)));
        }

        /// <summary>
        /// Calls a message such as Awake or OnTriggerEnter on each of the object's scripts.
        /// </summary>
        internal static void Message(GameObject g, string method, params object[] args)
        {
            foreach (var script in g.components.OfType<MonoBehaviour>().ToList())
                script.Call(method, args);
        }

        /// <summary>
        /// Sends OnTriggerEnter to both objects of each pair of colliders that begins to overlap.
        /// </summary>
        static void Touch()
        {
            // Each box is made once a frame; a box scaled to 0 touches nothing.
            var boxes = Live().SelectMany(g => g.components.OfType<Collider>()).Select(c => (collider: c, bounds: c.Bounds))
                .Where(box => box.bounds.size.x * box.bounds.size.y * box.bounds.size.z != 0f).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++) {
                    var a = boxes[i].collider;
                    var b = boxes[j].collider;
                    if (!boxes[i].bounds.Intersects(boxes[j].bounds)) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b)) || doomed.Contains(a.gameObject) || doomed.Contains(b.gameObject)) continue;
                    Message(a.gameObject, "OnTriggerEnter", b);
                    Message(b.gameObject, "OnTriggerEnter", a);
                }
            touching = now;
        }

        /// <summary>
        /// The old scene's objects go, kept ones stay, and the new scene is built from the code
        /// registered under its name, then wakes.
        /// </summary>
        internal static void Load()
        {
            string name = pendingScene;
            pendingScene = null;
            Console.WriteLine("scene: " + name);
            scene.Clear();
            building = true;
            SceneManager.scenes[name]();
            building = false;
            foreach (var g in scene.ToList())
                Message(g, "Awake");
        }
    }
}
