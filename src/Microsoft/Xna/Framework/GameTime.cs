using System;

namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// Time of one game tick: the step since the last tick and the sum of all steps so far.
    /// </summary>
    public class GameTime
    {
        public GameTime(TimeSpan totalGameTime, TimeSpan elapsedGameTime)
        {
            TotalGameTime = totalGameTime;
            ElapsedGameTime = elapsedGameTime;
        }

        public TimeSpan ElapsedGameTime { get; private set; }

        public TimeSpan TotalGameTime { get; private set; }
    }
}
