/*
 * Collects per-run quest progress from game events. Each event method updates its counters or ID
 * lists, then asks QuestValidator whether a quest goal is met, and calls StartQuestTip for each
 * check that passes. The counters are instance fields, so a new tracker starts them all at zero.
 * HighestRiskyDiceTowerSinceBootingTheGame is static and keeps its value across trackers. The
 * constructor also calls QuestManager.SetUpQuestList(-1), so every new tracker triggers that call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;


namespace PrilaTro.Quests
{
    class QuestProgressTracker
    {
        int TotalSpecialMonstersCaught;
        List<int> MonstersCaptured;
        List<int> MonstersKilled;
        List<int> MonstersPoisoned;
        List<int> MonstersSeen;
        int TotalMonstersSeen;
        int TotalSpecialMonstersSeen;
        int DoubleRolledThisGame;
        int TriplesRolled;
        int TotalMonstersCaptured;
        int HighestRiskyDiceTower;
        /// <summary>
        /// Static, so every tracker shares it and it survives the tracker being replaced; only a
        /// larger tower raises it.
        /// </summary>
        internal static int HighestRiskyDiceTowerSinceBootingTheGame = 0;
        int TotalSpecialMonstersKilled;
        int shardsfoundinthisdungeon;
        int ItemsFoundInsideThisDungeon;
        int TotalEnemiesKilledWithPoison;
        Boolean BossKilledWasPoison;
        int NumberOfOnesRolledInThisDungeon;
        int TotalNumberOfAttacks;
        /// <summary>
        /// Counts every boss attack recorded through AttackPerformed over this tracker's lifetime;
        /// MonsterKilled reads it for the one-hit check.
        /// </summary>
        int NumberOfAttacksPerformedOnBoss;
        int TotalEnemiesKilled;

       
        int ChestsDestroyedInTreasureRoom;
        int QuestJustEffected;
        bool BossKilledInOneHit;

        public QuestProgressTracker()
        {
            MonstersCaptured = new List<int>();
            MonstersKilled = new List<int>();
            MonstersPoisoned = new List<int>();
            MonstersSeen = new List<int>();

            


            BossKilledInOneHit = false;

            

            QuestManager.SetUpQuestList(-1);
        }
        /// <summary>
        /// Each of the seven end-of-level checks is called in turn against the selected hero,
        /// regardless of the others. Each passing check adds one to the local count.
        /// </summary>
        public void LevelIsOverCheckQuests(Player locaplayer, int SelectedLocalPlayerID)
        {
            int NumbmerOfQuestsCompletedThisTime = 0;

            if (QuestValidator.CheckLevelCompletedWithSpecificHero(locaplayer.heroes[SelectedLocalPlayerID]))
            {
                NumbmerOfQuestsCompletedThisTime++;
            }

            if (QuestValidator.CheckBeatLevelWithNoDamageForHero(locaplayer.heroes[SelectedLocalPlayerID]))
            {
                NumbmerOfQuestsCompletedThisTime++;
            }

            if (QuestValidator.CheckBeatLevelWithNoDamageForMonsters(locaplayer.heroes[SelectedLocalPlayerID]))
            {
                NumbmerOfQuestsCompletedThisTime++;
            }

            if (QuestValidator.CheckBeatLevelWithNoDamageForWholeParty(locaplayer.heroes[SelectedLocalPlayerID]))
            {
                NumbmerOfQuestsCompletedThisTime++;
            }

            if (QuestValidator.CheckQuestBeatLevelWithNoMonsters(locaplayer.heroes[SelectedLocalPlayerID]))
            {
                NumbmerOfQuestsCompletedThisTime++;
            }

            if (QuestValidator.CheckForFinishedLevel())
            {
                NumbmerOfQuestsCompletedThisTime++;
            }

            if (QuestValidator.CheckBeatLevelWithOnlyOneDice(locaplayer.heroes[SelectedLocalPlayerID]))
            {
                NumbmerOfQuestsCompletedThisTime++;
            }
        }
        /// <summary>
        /// Game1.SubdueSuccess hands on the caught monster's place in the room's monsters; the
        /// quests count its template.
        /// </summary>
        public void MonsterCaptured(int MonsterIndexInRoom, int SpecialLevelOfMonsterJustCaptured, Hero hero)
        {
            int MonsterID = Game1.g_self.monsters[MonsterIndexInRoom].TemplateCharacterArrayIndexID;

            Game1.g_totalMonstersCapturedToUpload = 1;

            // The ID is added before the checks, so the multiple-catch check sees a count that
            // includes this capture; e.g. the third catch of a run passes 3.
            MonstersCaptured.Add(MonsterID);

            // Any positive special level counts as a rare catch.
            if (SpecialLevelOfMonsterJustCaptured > 0)
            {
                TotalSpecialMonstersCaught++;
            }

            if(QuestValidator.CheckUseSpecificHeroToCatchMonster(hero,MonsterID))
            {
                StartQuestTip();
            }

            if(QuestValidator.CheckCatureThisManyRareMonstersInThisDungeon(MonsterID, SpecialLevelOfMonsterJustCaptured))
            {
                StartQuestTip();
            }

            if (QuestValidator.CheckCatchMultipleMonstersInOneRun(MonstersCaptured.Count))
            {
                StartQuestTip();
            }
        }
        public void MonsterKilled(int MonsterID, int SpecialLevel, bool IsBoss)
        {
            if (SpecialLevel > 0)
            {
                TotalSpecialMonstersKilled++;
            }

            TotalEnemiesKilled++;
            Game1.g_totalMonstersKilledToUpload = 1;

            MonstersKilled.Add(MonsterID);

            if (IsBoss)
            {
                // Zero or one recorded boss attacks pass. The check therefore holds whether or not
                // the killing blow was recorded through AttackPerformed before this call.
                if (NumberOfAttacksPerformedOnBoss <= 1)
                {
                    if (QuestValidator.CheckOneHitKOABoss())
                    {
                        BossKilledInOneHit = true;

                        StartQuestTip();
                    }
                }
            }

            if (QuestValidator.CheckKillThisManyRareMonsters(MonsterID, SpecialLevel))
            {
                StartQuestTip();
            }

            if (QuestValidator.CheckKillThisMonster(MonsterID))
            {
                StartQuestTip();
            }

            if (QuestValidator.CheckEnemiesKilledInThisDungeon(MonsterID))
            {
                StartQuestTip();
            }
        }
        public void MonsterKilledWithPoison(Boolean isboss, int MonsterID, int SPecialLevel, bool IsBoss)
        {
            // Running the plain kill path first means a poison kill also raises the kill counters
            // and runs every ordinary kill check before the poison checks below.
            MonsterKilled(MonsterID, SPecialLevel, IsBoss);

            MonstersPoisoned.Add(MonsterID);
            TotalEnemiesKilledWithPoison++;

            // Only isboss sets the poison-boss flag; IsBoss is the value passed on to
            // MonsterKilled for the one-hit check.
            if (isboss)
            {
                BossKilledWasPoison = true;
            }

            if (QuestValidator.CheckKillSpecificMonster(MonsterID))
            {
                StartQuestTip();
            }

            if (QuestValidator.QuestKillABossWithPoison())
            {
                StartQuestTip();
            }
        }
        public void MonsterEncountered(int MonsterID, int IsSpecial)
        {
            // Every encounter is stored, so the same monster ID can appear more than once.
            MonstersSeen.Add(MonsterID);

            TotalMonstersSeen++;

            if (IsSpecial > 0)
            {
                TotalSpecialMonstersSeen++;
            }
        }
        public void RiskyDiceRolled(int DiceTowerHeight)
        {
            // Keeps the largest tower seen by this tracker; e.g. towers of 3, 5 and 2 leave 5. The
            // quest check receives that maximum, not the height just rolled.
            HighestRiskyDiceTower = Math.Max(DiceTowerHeight, HighestRiskyDiceTower);

            HighestRiskyDiceTowerSinceBootingTheGame = Math.Max(HighestRiskyDiceTowerSinceBootingTheGame, DiceTowerHeight);


            if (QuestValidator.QuestMakeAnAttackWithThisManyRiskyDice(HighestRiskyDiceTower))
            {
                StartQuestTip();
            }

        }
        public void OneWasRolled()
        {
            // The dice counters are raised before their check, so the validator sees a total that
            // includes the current roll.
            NumberOfOnesRolledInThisDungeon++;

            if (QuestValidator.QuestOnesRolled(NumberOfOnesRolledInThisDungeon))
            {
                StartQuestTip();
            }
        }
        public void DoubeRolled()
        {
            DoubleRolledThisGame++;

            if (QuestValidator.QuestRollThisManyDoubles(DoubleRolledThisGame))
            {
                StartQuestTip();
            }
        }
        public void TripleRolled()
        {
            TriplesRolled++;

            if (QuestValidator.RollThisManyTriples(TriplesRolled))
            {
                StartQuestTip();
            }
        }
        public void ItemFound(int ItemID)
        {
            ItemsFoundInsideThisDungeon++;

            if (QuestValidator.QuestFindAnItemInThisDungeon())
            {
                StartQuestTip();
            }
        }
        public void ShardFound(DiceShardType shardtype)
        {
            shardsfoundinthisdungeon++;
            if(QuestValidator.QuestFindAShardInThisDungeon())
            {
                StartQuestTip();
            }
        }
        public void AttackPerformed(bool IsBoss)
        {
            TotalNumberOfAttacks++;

            if (IsBoss)
            {
                // Only the boss count feeds a check here; TotalNumberOfAttacks rises for every
                // attack.
                NumberOfAttacksPerformedOnBoss++;
            }
        }
        public void ChestDestroyedInTreasureRoom()
        {
            // The count includes the chest just destroyed, e.g. the first call passes 1.
            ChestsDestroyedInTreasureRoom++;

            if (QuestValidator.CheckQuestDestroyThisManyTreassureChestsInATreassureRoom(ChestsDestroyedInTreasureRoom))
            {
                StartQuestTip();
            }
        }
        public void StartQuestTip()
        {

        }
    }
}
