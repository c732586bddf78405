// Stand-in for the Unity engine's GameObject: a named holder of components in the one scene.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        static readonly List<GameObject> live = new List<GameObject>();

        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            live.Add(this);
        }

        /// <summary>The object's AudioSource, the engine's old shortcut for GetComponent.</summary>
        public AudioSource audio
        {
            get { return GetComponent<AudioSource>(); }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>Adds a new component; a MonoBehaviour gets Awake at once and Start before its first Update.</summary>
        public Component AddComponent(Type componentType)
        {
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.Attach(this);
            components.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                mb.Added();
            }
            return c;
        }

        /// <summary>The first component of type T, or null.</summary>
        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T)
                {
                    return (T)(object)c;
                }
            }
            return default(T);
        }

        /// <summary>The first GameObject not destroyed with this name, or null.</summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in live)
            {
                if (go.name == name)
                {
                    return go;
                }
            }
            return null;
        }

        /// <summary>Calls the named method on every MonoBehaviour of this object that has one, with value if it takes one.</summary>
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && Messages.Call(mb, methodName, value, true))
                {
                    received = true;
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        internal void RemoveComponent(Component c)
        {
            components.Remove(c);
        }

        internal override void DestroyNow()
        {
            if (destroyed)
            {
                return;
            }
            foreach (Component c in components.ToArray())
            {
                c.DestroyNow();
            }
            live.Remove(this);
            base.DestroyNow();
        }
    }

    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1
    }
}
