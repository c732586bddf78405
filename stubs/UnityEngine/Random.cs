// Stand-in for the Unity engine's Random class: a seedable number source.
namespace UnityEngine
{
    public static class Random
    {
        static System.Random source = new System.Random();

        /// <summary>Restarts the sequence from the given seed.</summary>
        public static void InitState(int seed)
        {
            source = new System.Random(seed);
        }

        /// <summary>A float from 0 to 1, both ends included.</summary>
        public static float value
        {
            get { return (float)(source.Next(0, 16777217) / 16777216.0); }
        }

        /// <summary>A float from min to max, both ends included.</summary>
        public static float Range(float min, float max)
        {
            return min + (max - min) * value;
        }

        /// <summary>An int from min (included) to max (excluded); min when they meet.</summary>
        public static int Range(int min, int max)
        {
            return max <= min ? min : source.Next(min, max);
        }
    }
}
