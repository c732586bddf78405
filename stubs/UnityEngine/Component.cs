// Stand-in for the Unity engine's Component and Behaviour.
namespace UnityEngine
{
    public class Component : Object
    {
        GameObject owner;

        internal void Attach(GameObject go)
        {
            owner = go;
        }

        public GameObject gameObject
        {
            get { return owner; }
        }

        /// <summary>A component is named after its GameObject.</summary>
        internal override string NameCore
        {
            get { return owner == null ? base.NameCore : owner.name; }
            set { if (owner == null) base.NameCore = value; else owner.name = value; }
        }

        public T GetComponent<T>()
        {
            return owner.GetComponent<T>();
        }

        internal override void DestroyNow()
        {
            if (destroyed)
            {
                return;
            }
            owner.RemoveComponent(this);
            base.DestroyNow();
        }
    }

    /// <summary>A component that can be switched off; a MonoBehaviour switched off gets no Update or OnGUI.</summary>
    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }
}
