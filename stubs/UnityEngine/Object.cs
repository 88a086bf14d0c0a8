// Stand-in for the game engine (Unity 4 API), not the engine: only what the game's scripts call.
using System;

namespace UnityEngine
{
    /// <summary>Base of every engine object. A destroyed object compares equal to null, as in the engine.</summary>
    public class Object
    {
        string ownName;
        internal bool destroyed;

        public virtual string name { get { return ownName; } set { ownName = value; } }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name; }

        /// <summary>Removes the object at the end of the frame.</summary>
        public static void Destroy(Object obj) { if (obj != null) Scene.DestroyLater(obj); }

        public static void DestroyImmediate(Object obj) { if (obj != null) Scene.DestroyNow(obj); }

        /// <summary>A copy of a loaded prefab (or of a scene object), placed in the scene.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = ((GameObject)original).Copy();
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }
    }
}
