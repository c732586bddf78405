using System;

namespace PrilaTro
{
    /// <summary>
    /// Feeding a captured monster's DNA to a pet: the pet gains 20 XP for each point of the fed
    /// monster's rarity, twice that for its own kind, levelling up as far as its rank allows.
    /// A pet already at its rank's level cap that is fed its own kind ranks up instead.
    /// </summary>
    static class GameBalancing_FuseMonster
    {
        internal const int XPPerRarity = 20;
        /// <summary>
        /// Ranks above this have no higher level cap.
        /// </summary>
        internal const int HighestRank = 4;

        internal static bool SetFuaionXPBoost_DidThisMonsterJustRankUp(Monster pet, int DNAMonsterID, out int XPGained)
        {
            bool ownkind = DNAMonsterID == pet.TemplateCharacterArrayIndexID;
            XPGained = XPPerRarity * Math.Max(1, MonsterData.monstersdataobjects[DNAMonsterID].Rarity);
            if (ownkind)
            {
                XPGained *= 2;
            }

            BattleData data = pet.battledata;
            int cap = GameBalancing_LevelCap.GetLevelCap(pet.Rank_WorstZero_S5);
            if (data.CurrentXPLevel >= cap)
            {
                if (ownkind && pet.Rank_WorstZero_S5 < HighestRank)
                {
                    pet.Rank_WorstZero_S5++;
                    return true;
                }
                XPGained = 0;
                return false;
            }

            data.CurrentXPProgressInToThisLevel += XPGained;
            while (data.CurrentXPLevel < cap && data.CurrentXPProgressInToThisLevel >= XPBar.GetXPTargetForNextLevel(data.CurrentXPLevel))
            {
                data.CurrentXPProgressInToThisLevel -= XPBar.GetXPTargetForNextLevel(data.CurrentXPLevel);
                data.CurrentXPLevel++;
                data.LevelUp();
            }
            if (data.CurrentXPLevel >= cap)
            {
                data.CurrentXPProgressInToThisLevel = 0;
            }
            return false;
        }
    }
}
