using System;

namespace PrilaTro.Quests
{
    /// <summary>
    /// Adds what happens in a battle to the matching quests in QuestManager.quests_list, as gains
    /// that the results screen adds to their progress. Each check returns true when a quest it
    /// counted towards has just reached its target. Quests that count a best result in one run
    /// (most monsters caught, tallest risky dice tower, most chests smashed in a room) gain only
    /// what beats their progress so far.
    /// </summary>
    static class QuestValidator
    {
        /// <summary>
        /// Adds Amount to every unfinished quest of the type that Matches accepts (all when it is
        /// null).
        /// </summary>
        static bool Add(QuestObjecteType type, int Amount, Func<QuestHelper, bool> Matches = null)
        {
            bool JustCompleted = false;
            if (QuestManager.quests_list == null || Amount <= 0)
            {
                return false;
            }
            foreach (QuestHelper quest in QuestManager.quests_list)
            {
                int SoFar = quest.ProgressValue + quest.NumberOfNewThingsAchievedDuringThisBattle;
                if (quest.quest_objective != type || quest.TargetValue <= 0 || SoFar >= quest.TargetValue || (Matches != null && !Matches(quest)))
                {
                    continue;
                }
                quest.NumberOfNewThingsAchievedDuringThisBattle += Amount;
                quest.HadSomeActionThisBattle = true;
                if (SoFar + Amount >= quest.TargetValue)
                {
                    JustCompleted = true;
                }
            }
            return JustCompleted;
        }

        /// <summary>
        /// For quests that keep a best result: adds the part of RunBest above the quest's
        /// progress so far.
        /// </summary>
        static bool AddBest(QuestObjecteType type, int RunBest)
        {
            bool JustCompleted = false;
            if (QuestManager.quests_list == null)
            {
                return false;
            }
            foreach (QuestHelper quest in QuestManager.quests_list)
            {
                if (quest.quest_objective == type)
                {
                    int Gain = Math.Min(RunBest, quest.TargetValue) - quest.ProgressValue - quest.NumberOfNewThingsAchievedDuringThisBattle;
                    if (Gain > 0)
                    {
                        JustCompleted |= Add(type, Gain, q => q == quest);
                    }
                }
            }
            return JustCompleted;
        }

        static bool IsMonster(QuestHelper quest, int MonsterID)
        {
            return quest.ExtraValue == -1 || quest.ExtraValue == MonsterID;
        }

        static bool IsAtFullHealth(SmartObject character)
        {
            return character.battledata.Health >= character.battledata.MaxHealth;
        }

        /// <summary>
        /// True when every monster in the hero's party is at full health; a party with no
        /// monsters counts as unhurt.
        /// </summary>
        static bool PartyMonstersUnhurt(Hero hero)
        {
            foreach (int Index in hero.PetMonstersAssignToParty_IndexFromPetMonsters)
            {
                if (Index > -1 && hero.PetMonsters[Index].MonsterID > -1 && !IsAtFullHealth(hero.PetMonsters[Index].petmonster))
                {
                    return false;
                }
            }
            return true;
        }

        static bool PartyHasMonsters(Hero hero)
        {
            foreach (int Index in hero.PetMonstersAssignToParty_IndexFromPetMonsters)
            {
                if (Index > -1 && hero.PetMonsters[Index].MonsterID > -1)
                {
                    return true;
                }
            }
            return false;
        }

        static QuestObjecteType BeatLevelWith(HeroType type)
        {
            switch (type)
            {
                case HeroType.Wizard: return QuestObjecteType.UseWizardToDeatLevel;
                case HeroType.Ninja: return QuestObjecteType.UseNinJaToBeatLevel;
                case HeroType.Hunter: return QuestObjecteType.UseHunterToCompleteLevel;
                default: return QuestObjecteType.UseAdventurerToBeatLevel;
            }
        }

        static QuestObjecteType CatchWith(HeroType type)
        {
            switch (type)
            {
                case HeroType.Wizard: return QuestObjecteType.UseWizardToCatchSpecificMonster;
                case HeroType.Ninja: return QuestObjecteType.UseNinJaToCatchSpecificMonster;
                case HeroType.Hunter: return QuestObjecteType.UseHunterToCatchSpecificMonster;
                default: return QuestObjecteType.UseAdventurerToCatchSpecificMonster;
            }
        }

        /// <summary>
        /// The level was beaten with this hero; also counts finishing with under a quarter of the
        /// hero's health left.
        /// </summary>
        internal static bool CheckLevelCompletedWithSpecificHero(Hero hero)
        {
            bool Done = Add(BeatLevelWith(hero.herotype), 1);
            if (hero.battledata.Health * 4 < hero.battledata.MaxHealth)
            {
                Done |= Add(QuestObjecteType.FinishADungeonWithYouHeroHavingLessThan25PercentStartingHealth, 1);
            }
            return Done;
        }

        internal static bool CheckBeatLevelWithNoDamageForHero(Hero hero)
        {
            return IsAtFullHealth(hero) && Add(QuestObjecteType.BeatLevelWithNoDamageForHero, 1);
        }

        internal static bool CheckBeatLevelWithNoDamageForMonsters(Hero hero)
        {
            return PartyHasMonsters(hero) && PartyMonstersUnhurt(hero) && Add(QuestObjecteType.BeatLevelWithNoDamageForMonsters, 1);
        }

        internal static bool CheckBeatLevelWithNoDamageForWholeParty(Hero hero)
        {
            return IsAtFullHealth(hero) && PartyMonstersUnhurt(hero) && Add(QuestObjecteType.BeatLevelWithNoDamageForWholeParty, 1);
        }

        internal static bool CheckQuestBeatLevelWithNoMonsters(Hero hero)
        {
            return !PartyHasMonsters(hero) && Add(QuestObjecteType.BeatLevelWithNoMonsters, 1);
        }

        internal static bool CheckForFinishedLevel()
        {
            return Add(QuestObjecteType.BeatLevel, 1);
        }

        /// <summary>
        /// Counts the dice the hero takes into battle: his active slots less the empty, locked and
        /// plans-only ones (NumberOfDice is the slot count, never the dice carried).
        /// </summary>
        internal static bool CheckBeatLevelWithOnlyOneDice(Hero hero)
        {
            int Dice = 0;
            foreach (DiceType type in hero.battledata.ActiveDiceList)
            {
                if (type != DiceType.None && type != DiceType.EmptySlot && type != DiceType.Locked && type != DiceType.InactiveDice_LockedForever
                    && type != DiceType.PlansReady && type != DiceType.PlansPurchased)
                {
                    Dice++;
                }
            }
            return Dice <= 1 && Add(QuestObjecteType.BeatLevelWithOnlyOneDice, 1);
        }

        /// <summary>
        /// A capture: counts capture quests for this monster (or any), the same with this kind of
        /// hero, and, while the hero is unhurt, catching this monster without taking damage.
        /// </summary>
        internal static bool CheckUseSpecificHeroToCatchMonster(Hero hero, int MonsterID)
        {
            bool Done = Add(QuestObjecteType.CaptureMonster, 1, q => IsMonster(q, MonsterID));
            Done |= Add(CatchWith(hero.herotype), 1, q => IsMonster(q, MonsterID));
            if (IsAtFullHealth(hero))
            {
                Done |= Add(QuestObjecteType.CatchAspecificMonsterAndTakeNoDamage, 1, q => IsMonster(q, MonsterID));
            }
            return Done;
        }

        internal static bool CheckCatureThisManyRareMonstersInThisDungeon(int MonsterID, int SpecialLevel)
        {
            return SpecialLevel > 0 && Add(QuestObjecteType.CaptureThisManyRareMonsters, 1);
        }

        internal static bool CheckCatchMultipleMonstersInOneRun(int MonstersCapturedThisRun)
        {
            return AddBest(QuestObjecteType.CatchMultipleMonstersInOneRun, MonstersCapturedThisRun);
        }

        internal static bool CheckOneHitKOABoss()
        {
            return Add(QuestObjecteType.OneHitKOABoss, 1);
        }

        internal static bool CheckKillThisManyRareMonsters(int MonsterID, int SpecialLevel)
        {
            return SpecialLevel > 0 && Add(QuestObjecteType.KillThisManyRareMonsters, 1);
        }

        internal static bool CheckKillThisMonster(int MonsterID)
        {
            return Add(QuestObjecteType.KillMonster, 1, q => IsMonster(q, MonsterID));
        }

        internal static bool CheckEnemiesKilledInThisDungeon(int MonsterID)
        {
            return Add(QuestObjecteType.KillThisManyEnemiesInThisDungaon, 1);
        }

        /// <summary>
        /// Whether a hunt for this monster has reached its target with this battle's kills; it
        /// adds nothing, since the kill itself is counted by CheckKillThisMonster.
        /// </summary>
        internal static bool CheckKillSpecificMonster(int MonsterID)
        {
            if (QuestManager.quests_list == null)
            {
                return false;
            }
            foreach (QuestHelper quest in QuestManager.quests_list)
            {
                if (quest.quest_objective == QuestObjecteType.KillMonster && quest.ExtraValue == MonsterID && quest.NumberOfNewThingsAchievedDuringThisBattle > 0
                    && quest.ProgressValue + quest.NumberOfNewThingsAchievedDuringThisBattle >= quest.TargetValue)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A poison kill in a boss room: the last room of a level, or any risky tower floor.
        /// </summary>
        internal static bool QuestKillABossWithPoison()
        {
            bool BossRoom = Game1.CurrentRoom == Game1.MaximumRoomsOnThisLevel || Game1.RiskyTowerActive;
            return BossRoom && Add(QuestObjecteType.KillABossWithPoison, 1);
        }

        internal static bool QuestMakeAnAttackWithThisManyRiskyDice(int HighestRiskyDiceTower)
        {
            return AddBest(QuestObjecteType.MakeAnAttackWithThisManyRiskyDice, HighestRiskyDiceTower);
        }

        /// <summary>
        /// Counts a dungeon once its ones rolled reach the number the quest names.
        /// </summary>
        internal static bool QuestOnesRolled(int NumberOfOnesRolledInThisDungeon)
        {
            return Add(QuestObjecteType.RollThisManyOnesAndStillWinTheDungeon, 1, q => q.ExtraValue == NumberOfOnesRolledInThisDungeon);
        }

        /// <summary>
        /// Each double counts for the running total, and the level's doubles count as a best.
        /// </summary>
        internal static bool QuestRollThisManyDoubles(int DoublesRolledThisGame)
        {
            bool Done = Add(QuestObjecteType.RollThisManyDoubles, 1);
            Done |= AddBest(QuestObjecteType.RollThisManyDoublesInALevel, DoublesRolledThisGame);
            return Done;
        }

        internal static bool RollThisManyTriples(int TriplesRolled)
        {
            return Add(QuestObjecteType.RollThisManyTriples, 1);
        }

        internal static bool QuestFindAnItemInThisDungeon()
        {
            return Add(QuestObjecteType.FindAnItemInThisDungeon, 1);
        }

        internal static bool QuestFindAShardInThisDungeon()
        {
            return Add(QuestObjecteType.FindAShardInThisDungeon, 1);
        }

        internal static bool CheckQuestDestroyThisManyTreassureChestsInATreassureRoom(int ChestsDestroyedInTreasureRoom)
        {
            return AddBest(QuestObjecteType.DestroyThisManyTreassureChestsInATreassureRoom, ChestsDestroyedInTreasureRoom);
        }
    }
}
