// Stand-in for the Unity engine's Transform: where a GameObject stands.
namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position { get; set; }
    }
}
