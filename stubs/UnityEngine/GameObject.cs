// Stands in for the Unity engine: a named object that holds components.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();

        /// <summary>
        /// Made while a scene is being built, the object belongs to that scene; made outside, it is
        /// a prefab: no Update, not found by Find, only cloned.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            if (Engine.building)
                Engine.scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        public bool CompareTag(string tag) => this.tag == tag;

        /// <summary>
        /// Calls the public method of that name on each of the object's scripts.
        /// </summary>
        public void SendMessage(string methodName)
        {
            var receivers = components.OfType<MonoBehaviour>().Where(s => s.GetType().GetMethod(methodName) != null).ToList();
            if (receivers.Count == 0)
                Console.WriteLine("SendMessage " + methodName + " has no receiver!");
            foreach (var script in receivers)
                script.Call(methodName);
        }

        /// <summary>
        /// Looks in the loaded scene first, then among the objects kept by DontDestroyOnLoad.
        /// </summary>
        public static GameObject Find(string name) => Engine.Live().FirstOrDefault(g => g.name == name);
    }
}
