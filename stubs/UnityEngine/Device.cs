// Stands in for the Unity engine's time, input, screen, camera, colliders and device services;
// each service prints one line of what it did.
using System;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// time and deltaTime are scaled by timeScale.
    /// </summary>
    public static class Time
    {
        public static float time, deltaTime, timeScale = 1f;
    }

    public enum KeyCode { Escape = 27 }

    /// <summary>
    /// Set by the host: a key pressed or released holds for one frame.
    /// </summary>
    public static class Input
    {
        public static Vector3 acceleration;
        public static KeyCode? pressed, released;

        public static bool GetKeyDown(KeyCode key) => pressed == key;
        public static bool GetKeyUp(KeyCode key) => released == key;
    }

    public static class Screen
    {
        public static int width = 1080, height = 1920, sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public class Camera : Component
    {
        public float orthographicSize = 5f;

        public static Camera main => Engine.Live().FirstOrDefault(g => g.CompareTag("MainCamera"))?.GetComponent<Camera>();
    }

    /// <summary>
    /// A trigger box of the given size, scaled by its object's localScale: scaled to 0 it touches nothing.
    /// </summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1f, 1f, 1f);

        internal Bounds Bounds {
            get {
                var scale = transform.localScale;
                return new Bounds(transform.position, new Vector3(size.x * scale.x, size.y * scale.y, size.z * scale.z));
            }
        }
    }

    public class Sprite : Object {}

    public class AudioClip : Object {}

    public class AudioSource : Component
    {
        public AudioClip clip;

        public void Play() => Console.WriteLine("audio: play " + clip?.name);
        public void Stop() => Console.WriteLine("audio: stop " + clip?.name);
    }

    public static class Handheld
    {
        public static void Vibrate() => Console.WriteLine("vibrate");
    }

    public static class Application
    {
        /// <summary>
        /// Raised by Quit; the host ends the run.
        /// </summary>
        public static event Action quitting;

        public static void OpenURL(string url) => Console.WriteLine("open url: " + url);

        public static void Quit()
        {
            Console.WriteLine("quit");
            quitting?.Invoke();
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine("log: " + message);
    }
}
