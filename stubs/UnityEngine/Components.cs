// Stand-in for the game engine (Unity 4 API), not the engine: only what the game's scripts call.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject attachedTo;

        public GameObject gameObject { get { return attachedTo; } }
        public Transform transform { get { return attachedTo.transform; } }
        public Renderer renderer { get { return attachedTo.renderer; } }
        public Animation animation { get { return attachedTo.animation; } }
        public override string name { get { return attachedTo.name; } set { attachedTo.name = value; } }

        public T GetComponent<T>() where T : Component { return attachedTo.GetComponent<T>(); }
        public Component GetComponent(string type) { return attachedTo.GetComponent(type); }
        public void SendMessage(string methodName, object value = null) { attachedTo.SendMessage(methodName, value); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Runs the coroutine up to its first yield at once; the player loop resumes it.</summary>
        public Coroutine StartCoroutine(IEnumerator routine) { return Scene.StartCoroutine(this, routine); }

        public static void print(object message) { Debug.Log(message); }
    }

    /// <summary>Position, scale, rotation and the children of an object. The world position is the parent's plus the local one.</summary>
    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Quaternion rotation;

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        /// <summary>Setting it keeps the world position, as the engine does.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                if (parentTransform != null) parentTransform.children.Remove(this);
                else Scene.roots.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
                else Scene.roots.Add(this);
                position = world;
            }
        }

        public int childCount { get { return children.Count; } }

        /// <summary>The child down that path; blank children are made where the scene has none.</summary>
        public Transform Find(string path)
        {
            Transform at = this;
            foreach (string part in path.Split('/'))
            {
                Transform next = at.children.Find(c => c.name == part);
                if (next == null)
                {
                    next = new GameObject(part).transform;
                    next.parent = at;
                    next.localPosition = Vector3.zero;
                }
                at = next;
            }
            return at;
        }

        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
    }

    public class Material
    {
        public Texture mainTexture;
        public Color color = new Color(1f, 1f, 1f, 1f);
    }

    /// <summary>Two material slots, as the map tiles use two; material is the first.</summary>
    public class Renderer : Component
    {
        readonly Material[] slots = { new Material(), new Material() };

        public Material material { get { return slots[0]; } }
        public Material[] materials { get { return slots; } }
    }

    public enum QueueMode { CompleteOthers, PlayNow }

    /// <summary>
    /// Records, in order, what was played, queued and stopped. Clips have no length: a queued clip starts
    /// at the next frame, one a frame. A clip that starts sends its name as a message to the object, as the
    /// clip's animation event would; no receiver is needed.
    /// </summary>
    public class Animation : Component
    {
        public readonly List<string> record = new List<string>();
        readonly Queue<string> queued = new Queue<string>();

        public bool Play(string clip)
        {
            record.Add("Play " + clip);
            Begin(clip);
            return true;
        }

        public void PlayQueued(string clip, QueueMode mode)
        {
            record.Add("Queue " + clip);
            queued.Enqueue(clip);
            Scene.animations.Add(this);
        }

        public void Stop()
        {
            record.Add("Stop");
            queued.Clear();
        }

        /// <summary>Starts the next queued clip; false when none is left.</summary>
        internal bool Advance()
        {
            if (queued.Count > 0 && !destroyed)
                Begin(queued.Dequeue());
            return queued.Count > 0 && !destroyed;
        }

        void Begin(string clip)
        {
            foreach (Component c in gameObject.components.ToArray())
                Scene.Invoke(c, clip, null);
        }
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }

    public class AudioClip : Object { }

    /// <summary>Plays nothing: records the clips it was given.</summary>
    public class AudioSource : Behaviour
    {
        public readonly List<string> played = new List<string>();

        public void PlayOneShot(AudioClip clip) { played.Add(clip.name); }
    }

    public class Camera : Behaviour
    {
        /// <summary>The camera of the object "Main Camera".</summary>
        public static Camera main { get { return GameObject.Find("Main Camera").GetComponent<Camera>(); } }
        public static Camera mainCamera { get { return main; } }

        public Ray ScreenPointToRay(Vector3 position) { return new Ray(position, new Vector3(0f, 0f, 1f)); }
    }
}
