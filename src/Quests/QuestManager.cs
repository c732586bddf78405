namespace PrilaTro.Quests
{
    /// <summary>
    /// The player's three quest slots, as saved: level, objective, target, progress and an extra
    /// value (usually a monster index, -1 for any). A target of -1 marks an empty slot, which
    /// rolls a new quest the next time the quest page shows it. quests_list holds a working copy
    /// of the slots that counts what each battle adds.
    /// </summary>
    class QuestManager
    {
        internal static int Quest1_Level = -1;
        internal static int Quest1_ObjectiveType;
        internal static int Quest1_ObjectiveTargetValue = -1;
        internal static int Quest1_ObjectiveProgressValue;
        internal static int Quest1_ExtraValue = -1;

        internal static int Quest2_Level = -1;
        internal static int Quest2_ObjectiveType;
        internal static int Quest2_ObjectiveTargetValue = -1;
        internal static int Quest2_ObjectiveProgressValue;
        internal static int Quest2_ExtraValue = -1;

        internal static int Quest3_Level = -1;
        internal static int Quest3_ObjectiveType;
        internal static int Quest3_ObjectiveTargetValue = -1;
        internal static int Quest3_ObjectiveProgressValue;
        internal static int Quest3_ExtraValue = -1;

        internal static QuestHelper[] quests_list;

        /// <summary>
        /// Objectives a new quest is rolled from, with the target range of each (both ends
        /// included). A treasure room allows one smash, so the chests' target stays 1.
        /// </summary>
        static readonly QuestObjecteType[] NewQuestObjectives = new QuestObjecteType[]
        {
            QuestObjecteType.KillMonster, QuestObjecteType.CaptureMonster, QuestObjecteType.BeatLevel,
            QuestObjecteType.BeatLevelWithNoDamageForHero, QuestObjecteType.BeatLevelWithOnlyOneDice,
            QuestObjecteType.UseAdventurerToBeatLevel, QuestObjecteType.UseWizardToDeatLevel,
            QuestObjecteType.UseNinJaToBeatLevel, QuestObjecteType.UseHunterToCompleteLevel,
            QuestObjecteType.KillThisManyEnemiesInThisDungaon, QuestObjecteType.RollThisManyDoubles,
            QuestObjecteType.RollThisManyTriples, QuestObjecteType.FindAShardInThisDungeon,
            QuestObjecteType.FindAnItemInThisDungeon, QuestObjecteType.CatchMultipleMonstersInOneRun,
            QuestObjecteType.DestroyThisManyTreassureChestsInATreassureRoom
        };
        static readonly int[] NewQuestTargetMin = new int[] { 3, 1, 1, 1, 1, 1, 1, 1, 1, 10, 5, 1, 1, 1, 2, 1 };
        static readonly int[] NewQuestTargetMax = new int[] { 10, 3, 3, 1, 1, 3, 3, 3, 3, 40, 20, 5, 3, 3, 3, 1 };

        /// <summary>
        /// Rebuilds the working copy of one slot (0 to 2) from the saved values, or of all three
        /// for any other index or when there is no copy yet.
        /// </summary>
        internal static void SetUpQuestList(int ResetJustThisQuest)
        {
            if (quests_list == null || ResetJustThisQuest < 0 || ResetJustThisQuest > 2)
            {
                quests_list = new QuestHelper[3];
                for (int i = 0; i < quests_list.Length; i++)
                {
                    quests_list[i] = new QuestHelper(i);
                }
            }
            else
            {
                quests_list[ResetJustThisQuest] = new QuestHelper(ResetJustThisQuest);
            }
        }

        /// <summary>
        /// Rolls a new quest. Monster quests name a monster the player has already met, or any
        /// monster (-1) when none has been met. Quests can be done on any level (-1).
        /// </summary>
        internal static void SetNewQuest(Player localplayer, out int Level, out int ObjectiveType, out int ObjectiveTargetValue, out int ObjectiveProgressValue, out int ExtraValue)
        {
            int Pick = Game1.Rnd.Next(0, NewQuestObjectives.Length);
            Level = -1;
            ObjectiveType = (int)NewQuestObjectives[Pick];
            ObjectiveTargetValue = Game1.Rnd.Next(NewQuestTargetMin[Pick], NewQuestTargetMax[Pick] + 1);
            ObjectiveProgressValue = 0;
            ExtraValue = -1;

            if (NewQuestObjectives[Pick] == QuestObjecteType.KillMonster || NewQuestObjectives[Pick] == QuestObjecteType.CaptureMonster)
            {
                int Start = Game1.Rnd.Next(0, localplayer.MonstersSeenOrCaptured.Length);
                for (int i = 0; i < localplayer.MonstersSeenOrCaptured.Length; i++)
                {
                    int ID = (Start + i) % localplayer.MonstersSeenOrCaptured.Length;
                    if (localplayer.MonstersSeenOrCaptured[ID] >= -1)
                    {
                        ExtraValue = ID;
                        break;
                    }
                }
                if (NewQuestObjectives[Pick] == QuestObjecteType.KillMonster && ExtraValue == -1)
                {
                    ExtraValue = 1;
                }
            }
        }

        /// <summary>
        /// Runs when the results screen opens, after each slot has added its battle gains: the
        /// gains are cleared, and a lost battle ends every quest that counts wins in a row.
        /// </summary>
        internal static void CheckForCompletedQuestsAtResultsSetUp(QuestEntryManager questentrymanager, bool BattleIsWin)
        {
            if (quests_list == null)
            {
                SetUpQuestList(-1);
            }

            for (int i = 0; i < quests_list.Length; i++)
            {
                quests_list[i].NumberOfNewThingsAchievedDuringThisBattle = 0;
                quests_list[i].HadSomeActionThisBattle = false;

                bool InARow = quests_list[i].quest_objective == QuestObjecteType.DontUseAnyPheonixUpsAndCompleteThisManyDingeonsInARow
                    || quests_list[i].quest_objective == QuestObjecteType.WinThisManyPVPBattlesInARow;
                if (!BattleIsWin && InARow && quests_list[i].ProgressValue < quests_list[i].TargetValue)
                {
                    quests_list[i].ProgressValue = 0;
                    SetSavedProgress(i, 0);
                }
            }
        }

        internal static void SetSavedProgress(int Slot, int Progress)
        {
            switch (Slot)
            {
                case 0: Quest1_ObjectiveProgressValue = Progress; break;
                case 1: Quest2_ObjectiveProgressValue = Progress; break;
                default: Quest3_ObjectiveProgressValue = Progress; break;
            }
        }
    }
}
