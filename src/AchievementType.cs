namespace PrilaTro
{
    /// <summary>
    /// Achievement entries; the value is the index into the validator's target table and the icon cell on the HUD sheet.
    /// </summary>
    public enum AchievementType
    {
        Level_AnyHeroToLevel1 = 0,
        Level_AnyHeroToLevel10 = 1,
        Level_AnyHeroToLevel30 = 2,
        Level_AnyHeroToLevel50 = 3,
        Unlock_Wizard = 4,
        Unlock_Ninja = 5,
        Unlock_Hunter = 6,
        Capture_your1stmonster = 7,
        Capture_30monsters = 8,
        Capture_100monsters = 9,
        Capture_20UniqueMonsters = 10,
        Capture_40UniqueMonsters = 11,
        Capture_100UniqueMonsters = 12,
        Release_1Monster = 13,
        Build_your1stDice = 14,
        Build_10Dice = 15,
        Build_50Dice = 16,
        ObtainItem_AttackAPull = 17,
        Smash_1Dice = 18,
        Smash_10Dice = 19,
        Build_15CaptureDiceToWizard = 20,
        Build_50CaptureDiceToWizard = 21,
        Complete_50Quests = 22,
        Kill_200Monsters = 23,
        Capture_HeartBeaterMonster = 24,
        Roll_2000DiceDamage = 25,
        Train_MonsterTolvl30 = 26,
        Defeat_1inPVP = 27,
        Defeat_10inPVP = 28,
        Defeat_50inPVP = 29,
        Defeat_100inPVP = 30,
        Defeat_500inPVP = 31,
        Steal_500TrophyDice = 32
    }
}
