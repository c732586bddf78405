// Stand-in for the Unity engine's Object: the base of every engine object, with Destroy at the end of the frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        static readonly List<Object> pendingDestroys = new List<Object>();

        string objectName = string.Empty;
        internal bool destroyed;

        public string name
        {
            get { return NameCore; }
            set { NameCore = value; }
        }

        internal virtual string NameCore
        {
            get { return objectName; }
            set { objectName = value ?? string.Empty; }
        }

        /// <summary>Destroys the object at the end of the current frame.</summary>
        public static void Destroy(Object obj)
        {
            if (obj != null && !pendingDestroys.Contains(obj))
            {
                pendingDestroys.Add(obj);
            }
        }

        /// <summary>Carries out the frame's Destroy calls; the frame loop calls this last.</summary>
        internal static void ProcessDestroys()
        {
            Object[] due = pendingDestroys.ToArray();
            pendingDestroys.Clear();
            foreach (Object obj in due)
            {
                obj.DestroyNow();
            }
        }

        internal virtual void DestroyNow()
        {
            destroyed = true;
        }

        static bool CompareBaseObjects(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        /// <summary>A destroyed object compares equal to null, as in the engine.</summary>
        public static bool operator ==(Object a, Object b)
        {
            return CompareBaseObjects(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !CompareBaseObjects(a, b);
        }

        public override bool Equals(object other)
        {
            return other is Object ? CompareBaseObjects(this, (Object)other) : other == null && destroyed;
        }

        public override int GetHashCode()
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }
    }
}
