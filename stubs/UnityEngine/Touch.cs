// Stand-in for the Unity engine's Touch and TouchPhase.
namespace UnityEngine
{
    public struct Touch
    {
        public int fingerId { get; set; }

        /// <summary>Pixels from the bottom-left corner.</summary>
        public Vector2 position { get; set; }

        public Vector2 deltaPosition { get; set; }

        public float deltaTime { get; set; }

        public int tapCount { get; set; }

        public TouchPhase phase { get; set; }
    }

    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4
    }
}
