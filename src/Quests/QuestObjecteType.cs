/*
 * Quest objective kinds, matched against each quest's quest_objective by QuestValidator to decide
 * which battle events count.
 */
namespace PrilaTro.Quests
{
    /// <summary>
    /// What a quest asks for. Saves keep the number, so members are never renumbered.
    /// </summary>
    public enum QuestObjecteType
    {
        /// <summary>
        /// QuestValidator counts a kill here only when the quest's ExtraValue is -1 (any monster)
        /// or equals the killed MonsterID.
        /// </summary>
        KillMonster = 0,
        /// <summary>
        /// The ExtraValue rule also holds for captures, for the four hero-specific catches and for
        /// catching without damage.
        /// </summary>
        CaptureMonster = 1,
        BeatLevel = 2,
        BeatLevelWithFireElement = 3,
        BeatLevelWithWaterElemental = 4,
        BeatLevelWithWood = 5,
        BeatLevelWithNoDamageForHero = 6,
        BeatLevelWithNoDamageForMonsters = 7,
        BeatLevelWithNoDamageForWholeParty = 8,
        BeatLevelWithNoMonsters = 9,
        BeatLevelWithOnlyOneDice = 10,
        /// <summary>
        /// QuestValidator picks one of these four from herotype, and any hero type other than
        /// Wizard, Ninja or Hunter falls to Adventurer.
        /// </summary>
        UseAdventurerToBeatLevel = 11,
        UseHunterToCompleteLevel = 12,
        UseNinJaToBeatLevel = 13,
        UseWizardToDeatLevel = 14,
        UseAdventurerToCatchSpecificMonster = 15,
        UseHunterToCatchSpecificMonster = 16,
        UseNinJaToCatchSpecificMonster = 17,
        UseWizardToCatchSpecificMonster = 18,
        CaptureThisManyRareMonsters = 19,
        CatchAspecificMonsterAndTakeNoDamage = 20,
        /// <summary>
        /// Counted as a best, so with progress 2 and target 5, a run of 4 captures adds 2 and a run
        /// of 2 adds nothing.
        /// </summary>
        CatchMultipleMonstersInOneRun = 21,
        EncounterThisManyRareMonsters = 22,
        KillThisManyRareMonsters = 23,
        KillThisManyEnemiesInThisDungaon = 24,
        KillABossWithPoison = 25,
        OneHitKOABoss = 26,
        RollThisManyDoubles = 27,
        RollThisManyDoublesInALevel = 28,
        RollThisManyTriples = 29,
        /// <summary>
        /// ExtraValue is the exact count of ones that a dungeon must have, and a dungeon with any
        /// other count adds nothing.
        /// </summary>
        RollThisManyOnesAndStillWinTheDungeon = 30,
        MakeAnAttackWithThisManyRiskyDice = 31,
        DestroyThisManyTreassureChestsInATreassureRoom = 32,
        FindAShardInThisDungeon = 33,
        FindAnItemInThisDungeon = 34,
        FinishADungeonWithYouHeroHavingLessThan25PercentStartingHealth = 35,
        DontUseAnyPheonixUpsAndCompleteThisManyDingeonsInARow = 36,
        UnequipAllItemsAndStillFinishTheDungeonWithNoDamage = 37,
        WinThisManyPVPBattlesInARow = 38
    }
}
