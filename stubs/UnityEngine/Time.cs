// Stand-in for the Unity engine's Time class: the clock the host's frame loop advances.
namespace UnityEngine
{
    /// <summary>
    /// Host.RunFrame advances these; a host may also set them directly.
    /// </summary>
    public static class Time
    {
        static float scale = 1f;

        /// <summary>Scaled seconds since start.</summary>
        public static float time { get; set; }

        /// <summary>Scaled seconds of the current frame.</summary>
        public static float deltaTime { get; set; }

        public static float unscaledTime { get; set; }

        public static float unscaledDeltaTime { get; set; }

        /// <summary>Unscaled seconds since start, as counted by the host's frames.</summary>
        public static float realtimeSinceStartup { get; set; }

        public static float timeSinceLevelLoad { get; set; }

        public static float fixedDeltaTime { get; set; } = 0.02f;

        public static int frameCount { get; set; }

        public static float timeScale
        {
            get { return scale; }
            set { scale = value < 0f ? 0f : value; }
        }

        /// <summary>Moves the clock on by one frame of dt unscaled seconds.</summary>
        public static void Advance(float dt)
        {
            unscaledDeltaTime = dt;
            unscaledTime += dt;
            realtimeSinceStartup += dt;
            deltaTime = dt * scale;
            time += deltaTime;
            timeSinceLevelLoad += deltaTime;
            frameCount++;
        }
    }
}
