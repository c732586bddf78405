using System;

namespace PrilaTro
{
    /// <summary>
    /// How many capture dice a character can hold: heroes start with room for two and gain a
    /// slot every other level, monsters start with one and gain a slot every fourth level.
    /// </summary>
    public static class CaptureDiceCalculator
    {
        public const int MaxCaptureDiceForHero = 20;
        public const int MaxCaptureDiceForMonster = 10;

        public static int GetMaxCaptureDiceForThisLevel(int Level, bool IsHero)
        {
            int level = Math.Max(1, Level);
            if (IsHero)
            {
                return Math.Min(MaxCaptureDiceForHero, 2 + (level - 1) / 2);
            }
            return Math.Min(MaxCaptureDiceForMonster, 1 + (level - 1) / 4);
        }
    }
}
