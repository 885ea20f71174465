// Stands in for the Unity engine: the base of objects and components, Instantiate, Destroy and
// DontDestroyOnLoad.
namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Clones the object with its scripts' field values into the loaded scene; the clone wakes
        /// at once and starts before its first Update.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var clone = (GameObject)original.MemberwiseClone();
            clone.name += "(Clone)";
            clone.components = original.components.ConvertAll(component => {
                var copy = (Component)component.MemberwiseClone();
                copy.gameObject = clone;
                return copy;
            });
            clone.transform = clone.GetComponent<Transform>();
            clone.transform.position = position;
            clone.transform.eulerAngles = rotation.eulerAngles;
            Engine.scene.Add(clone);
            Engine.Message(clone, "Awake");
            return clone;
        }

        /// <summary>
        /// Takes the object out at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            Engine.doomed.Add((GameObject)obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            Engine.scene.Remove((GameObject)target);
            Engine.kept.Add((GameObject)target);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    /// <summary>
    /// Rotation is kept as Euler angles and Translate moves along the world axes: the stand-in has
    /// no rotation maths.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 position, eulerAngles, localScale = new Vector3(1f, 1f, 1f);

        public void Rotate(Vector3 eulers)
        {
            var sum = eulerAngles + eulers;
            eulerAngles = new Vector3(sum.x % 360f, sum.y % 360f, sum.z % 360f);
        }

        public void Rotate(Vector3 axis, float angle) => Rotate(axis * angle);

        public void Translate(Vector3 translation) => position += translation;
    }
}
