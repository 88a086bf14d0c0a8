// Stand-in for the game engine (Unity 4 API), not the engine: only what the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// An object of the one static scene. The scene itself is not written, so looking up an object or a
    /// component that is not there makes a blank one, as the scene would have had it.
    /// </summary>
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        readonly Transform ownTransform;

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            ownTransform = (Transform)AddComponent(typeof(Transform));
            if (inScene)
                Scene.roots.Add(ownTransform);
        }

        public Transform transform { get { return ownTransform; } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }

        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

        /// <summary>The component of the script of that name.</summary>
        public Component GetComponent(string type) { return GetComponent(Scene.TypeNamed(type)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c))
                    return c;
            return AddComponent(type);
        }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.attachedTo = this;
            components.Add(c);
            if (c is MonoBehaviour behaviour)
                Scene.Attach(behaviour);
            return c;
        }

        /// <summary>Calls that method, whatever its access, on each component; one returning IEnumerator runs as a coroutine.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
                received |= Scene.Invoke(c, methodName, value);
            if (!received)
                Debug.Log("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>The live object of that name, or at that path; a blank one where there is none.</summary>
        public static GameObject Find(string path)
        {
            string[] parts = path.Split('/');
            Transform first = Scene.FindAnywhere(parts[0]) ?? new GameObject(parts[0]).transform;
            return parts.Length == 1 ? first.gameObject : first.Find(path.Substring(parts[0].Length + 1)).gameObject;
        }

        internal GameObject Copy()
        {
            var copy = new GameObject(name + "(Clone)");
            CopyInto(copy.transform, transform);
            return copy;
        }

        static void CopyInto(Transform to, Transform from)
        {
            to.localPosition = from.localPosition;
            to.localScale = from.localScale;
            to.rotation = from.rotation;
            foreach (Transform child in from)
            {
                var c = new GameObject(child.name);
                c.transform.parent = to;
                CopyInto(c.transform, child);
            }
        }
    }
}
