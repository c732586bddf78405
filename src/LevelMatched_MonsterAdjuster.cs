using System;

namespace PrilaTro
{
    /// <summary>
    /// Matches the enemies to the hero: as many enemies as the party has members (within the
    /// level's limits), and monsters at the hero's level with that level's health.
    /// </summary>
    static class LevelMatched_MonsterAdjuster
    {
        /// <summary>
        /// The hero plus each active pet, kept between the level's minimum and maximum.
        /// </summary>
        internal static int GetEnemyCountModifier(Hero hero, int MinMonstersPerRoom, int MaxMonstersPerRoom)
        {
            int partysize = 1 + hero.NumberOfPetMonstersActive;
            return Math.Max(MinMonstersPerRoom, Math.Min(MaxMonstersPerRoom, partysize));
        }

        /// <summary>
        /// A monster met at random takes the hero's level and the health its kind has at that
        /// level.
        /// </summary>
        internal static void SetAIHyperMonsterForLevel(SmartObject monster, Hero hero)
        {
            int level = Math.Max(1, hero.battledata.CurrentXPLevel);
            monster.battledata.CurrentXPLevel = level;
            if (monster.TemplateCharacterArrayIndexID < 0 || monster.TemplateCharacterArrayIndexID >= MonsterData.monstersdataobjects.Length)
            {
                return;
            }
            int health = BattleData.GetMonsterHPFromMonsterIDAndLevel(monster.TemplateCharacterArrayIndexID, level);
            monster.battledata.SetStartingHealth(health);
            monster.battledata.characterhealthbar = new CharacterHealthBar(health);
        }

        /// <summary>
        /// A boss keeps its fight's health and gains its kind's health bonus for the hero's level.
        /// A boss kept from an interrupted fight is left as it is.
        /// </summary>
        internal static void ModifyBoss(SmartObject[] monsters, Hero hero)
        {
            if (Dungeon.SkipResetOfDungeon)
            {
                return;
            }
            int level = Math.Max(1, hero.battledata.CurrentXPLevel);
            for (int i = 0; i < monsters.Length; i++)
            {
                SmartObject boss = monsters[i];
                boss.battledata.CurrentXPLevel = level;
                if (boss.TemplateCharacterArrayIndexID < 0 || boss.TemplateCharacterArrayIndexID >= MonsterData.monstersdataobjects.Length)
                {
                    continue;
                }
                int health = boss.battledata.MaxHealth + BattleData.GetHealthBonusForLevel(MonsterData.monstersdataobjects[boss.TemplateCharacterArrayIndexID].HPBonusForLevelUp, level);
                boss.battledata.SetStartingHealth(health);
                boss.battledata.characterhealthbar = new CharacterHealthBar(health);
            }
        }
    }
}
