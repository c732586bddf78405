/*
 * Holds a copy of one quest slot, taken from QuestManager's static fields when it is built. Index
 * 0 reads slot 1 and index 1 reads slot 2. Any other index reads slot 3. The two battle-result
 * fields are not set here and start at false and 0.
 */
using PrilaTro.ShopInterirors.QuestsUI;
using System;

namespace PrilaTro.Quests
{
    class QuestHelper
    {
        public QuestObjecteType quest_objective;
        public int Level;
        public int ExtraValue; //  for just some extra levels/data for each struct purposes
        int Index;

        public bool HadSomeActionThisBattle;
        public int NumberOfNewThingsAchievedDuringThisBattle;
        public int TargetValue;
        public int ProgressValue;

        public QuestHelper(int Index)
        {
            // Any index other than 0 or 1, including a negative one, falls through to the slot 3
            // fields.
            switch (Index)
            {
                case 0:
                    quest_objective = (QuestObjecteType)QuestManager.Quest1_ObjectiveType;
                    Level = QuestManager.Quest1_Level;
                    ExtraValue = QuestManager.Quest1_ExtraValue;
                    TargetValue = QuestManager.Quest1_ObjectiveTargetValue;
                    ProgressValue = QuestManager.Quest1_ObjectiveProgressValue;
                    break;
                case 1:
                    quest_objective = (QuestObjecteType)QuestManager.Quest2_ObjectiveType;
                    Level = QuestManager.Quest2_Level;
                    ExtraValue = QuestManager.Quest2_ExtraValue;
                    TargetValue = QuestManager.Quest2_ObjectiveTargetValue;
                    ProgressValue = QuestManager.Quest2_ObjectiveProgressValue;
                    break;
                default:
                    quest_objective = (QuestObjecteType)QuestManager.Quest3_ObjectiveType;
                    Level = QuestManager.Quest3_Level;
                    ExtraValue = QuestManager.Quest3_ExtraValue;
                    TargetValue = QuestManager.Quest3_ObjectiveTargetValue;
                    ProgressValue = QuestManager.Quest3_ObjectiveProgressValue;
                    break;
            }
        }
    }
}
