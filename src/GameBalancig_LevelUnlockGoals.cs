/*
 * Sets, for each area, which player stat gates its levels 8 to 10 and how much of that stat each
 * level needs. The fields are static and not readonly, so any code can reassign a goal. In every
 * area the three counts rise from level 8 to level 10.
 */
namespace PrilaTro
{
    /// <summary>
    /// Goals that open levels 8, 9 and 10 of each area. Each area counts one stat (its goal type)
    /// and a level opens once that stat reaches the level's count.
    /// </summary>
    class GameBalancig_LevelUnlockGoals
    {
        /// <summary>
        /// The village counts dice rolled: level 8 opens at 300 rolls, level 9 at 600 and level 10
        /// at 1000.
        /// </summary>
        internal static LevelUnlockingCalculator.SpecialLevelType NearbyVillageGoalType = LevelUnlockingCalculator.SpecialLevelType.RollThisManyDice;
        internal static int NearbyVillageGoal_Level8Count = 300;
        internal static int NearbyVillageGoal_Level9Count = 600;
        internal static int NearbyVillageGoal_Level10Count = 1000;

        internal static LevelUnlockingCalculator.SpecialLevelType ValleyOfTheTombsGoalType = LevelUnlockingCalculator.SpecialLevelType.CaptureThisManyMonsters;
        internal static int ValleyOfTheTombs_Level8Count = 20;
        internal static int ValleyOfTheTombs_Level9Count = 35;
        internal static int ValleyOfTheTombs_Level10Count = 50;

        internal static LevelUnlockingCalculator.SpecialLevelType CavesOfHotFireGoalType = LevelUnlockingCalculator.SpecialLevelType.CompleteThisManyQuests;
        internal static int CavesOfHotFire_Level8Count = 60;
        internal static int CavesOfHotFire_Level9Count = 80;
        internal static int CavesOfHotFire_Level10Count = 100;

        /// <summary>
        /// The forest counts distinct days played, which is why its counts are small: 5, 10 and 15
        /// days open levels 8, 9 and 10.
        /// </summary>
        internal static LevelUnlockingCalculator.SpecialLevelType ForestOfTreesGoalType = LevelUnlockingCalculator.SpecialLevelType.PlayOnThisManyDifferentDays;
        internal static int ForestOfTrees_Level8Count = 5;
        internal static int ForestOfTrees_Level9Count = 10;
        internal static int ForestOfTrees_Level10Count = 15;

        /// <summary>
        /// Lakeside counts trophy dice collected, needing 10, then 25, then 50.
        /// </summary>
        internal static LevelUnlockingCalculator.SpecialLevelType LakeSideGoalType = LevelUnlockingCalculator.SpecialLevelType.CollectThisManyTrophyDice;
        internal static int LakeSide_Level8Count = 10;
        internal static int LakeSide_Level9Count = 25;
        internal static int LakeSide_Level10Count = 50;
    }
}
