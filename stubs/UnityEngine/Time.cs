// Stand-in for the Unity engine's Time class: the clock the host's frame loop advances.
namespace UnityEngine
{
    /// <summary>
    /// Host.RunFrame advances these through Advance; a host may also set them directly.
    /// </summary>
    public static class Time
    {
        static float scale = 1f;

        /// <summary>Scaled seconds since start.</summary>
        public static float time { get; set; }

        /// <summary>Scaled seconds of the current frame.</summary>
        public static float deltaTime { get; set; }

        /// <summary>Unscaled seconds since start, as counted by the host's frames.</summary>
        public static float realtimeSinceStartup { get; set; }

        public static int frameCount { get; set; }

        public static float timeScale
        {
            get { return scale; }
            set { scale = value < 0f ? 0f : value; }
        }

        /// <summary>Moves the clock on by one frame of dt unscaled seconds.</summary>
        public static void Advance(float dt)
        {
            realtimeSinceStartup += dt;
            deltaTime = dt * scale;
            time += deltaTime;
            frameCount++;
        }
    }
}
