namespace PrilaTro
{
    /// <summary>
    /// The game's tuning numbers. XP to leave level L is (L + 1) * BaseLevelValue *
    /// (LevelMultiplier + (L + 1) / LevelMultiplierOverrTimeTarget): 48 XP at level 1, 462 at
    /// level 10. Times are in minutes unless named otherwise; costs are in uncut dice.
    /// </summary>
    static class GameBalanceStats
    {
        // Experience
        internal const float BaseLevelValue = 20f;
        internal const float LevelMultiplier = 1f;
        internal const float LevelMultiplierOverrTimeTarget = 10f;
        internal const int XPForAKill = 5;
        internal const int XPPerRoomAddedAtEnd = 10;
        internal const int XPForFinishingALevel = 25;
        /// <summary>
        /// Enough for the hero to reach level 2 after the first level.
        /// </summary>
        internal const int ForcedXPForFinishingFirstLevel = 50;
        internal const float MonsterLevelXPMultiplierBonus = 1f;
        internal const float LowLevelMonsterXPBonus = 0.5f;
        internal const float RiskyTowerAdditionalXPMultiplierBonus = 1.5f;
        internal const float PVP_XPMultiplier = 1.5f;
        internal const float HeroNotRefreshedStaminaXPModifier = 0.5f;
        internal const float XPBonusL1 = 1.25f;
        internal const float XPBonusL2 = 1.5f;
        internal const float XPBonusL3 = 2f;

        // Stamina, rations and timers
        internal const int StaminaLives = 5;
        internal const int MaxRationsPerHero = 3;
        internal const int TimeForStmainaRegen = 30;
        internal const int TimeForReturningFromPVPBattle = 10;
        internal const int ExpiryTimeForPVPBalle_InHours = 24;

        // Loot
        /// <summary>
        /// The upper end of the mid-battle loot roll; rolls from 1000 up are the rarer drops.
        /// </summary>
        internal const float ChanceOfMidBattleLootDrop = 1200f;
        internal const int LootDropForcedDropValue = 5;
        internal const int MultiLootDropUncutDiceShardsMin = 2;
        internal const int MultiLootDropUncutDiceShardsMax = 5;
        internal const int MaxCoinDropOnKill = 50;
        internal const float ItemLifeTimeLultiplier = 1f;

        // Capture
        internal const int DefenceDice_ValuePerCaptureDice = 3;

        // Unlocks and prices
        internal const int Wizardunlockedafterbeatingthismanylevels = 5;
        internal const int LevelFromValleyOfTombsWhereFreePheonixUpsEnd = 3;
        internal const int UncutDiceWonFromRankingUpInQuests = 10;
        internal const int PVP_UpgradeTreeTrophyDiceCostPerTeir = 50;
        internal const int CryoFreezeCostInCryo = 1;
        internal const int CryoFreezeCostInGame = 2;
        internal const int CostumeCost = 5;
    }
}
