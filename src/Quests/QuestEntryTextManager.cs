/*
 * Builds the three text lines of one quest panel from QuestManager.quests_list. The constructor
 * also commits the progress gained in the last battle, both to the helper and to the matching
 * static slot field, and marks the quest complete when it reaches its target. The description is
 * drawn at once. The progress line and then the dungeon line are revealed 0.05 s apart.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Linq;

namespace PrilaTro.Quests
{
    class QuestEntryTextManager
    {
        string Description;
        string Level;
        string Progress;
        string Progress2;

        float Timer;
        int DrawingThisMany;
        public bool IsComplete;

        public QuestEntryTextManager(int QuestIndex)
        {
            string description = " ";
            string level = " ";
            string progress = " ";
            float progess_value_splitter = 0;

            // The new progress is capped at the target. For example, target 10, progress 8 and a
            // gain of 5 gives 10.
            int ProgressValueNotYetSet = Math.Min(QuestManager.quests_list[QuestIndex].TargetValue, QuestManager.quests_list[QuestIndex].ProgressValue + QuestManager.quests_list[QuestIndex].NumberOfNewThingsAchievedDuringThisBattle);

            QuestDescriptions.GetQuestDescriptions(out description,
                    out level,
                    out progress,
                    out progess_value_splitter,
                    QuestManager.quests_list[QuestIndex].Level,
                    QuestManager.quests_list[QuestIndex].quest_objective,
                    QuestManager.quests_list[QuestIndex].TargetValue,
                    ProgressValueNotYetSet,
                    QuestManager.quests_list[QuestIndex].ExtraValue);

            if (QuestManager.quests_list[QuestIndex].NumberOfNewThingsAchievedDuringThisBattle != 0)
            {
                int finalAmount = QuestManager.quests_list[QuestIndex].NumberOfNewThingsAchievedDuringThisBattle;

                // The shown gain is capped to what actually counts. With the example above it is
                // 10 - 8 = 2, shown as " + 2 COMPLETE!".
                if (finalAmount + QuestManager.quests_list[QuestIndex].ProgressValue > QuestManager.quests_list[QuestIndex].TargetValue)
                {
                    finalAmount = QuestManager.quests_list[QuestIndex].TargetValue - QuestManager.quests_list[QuestIndex].ProgressValue;
                }

                // Commits the capped progress to the helper, so it is no longer pending.
                QuestManager.quests_list[QuestIndex].ProgressValue = ProgressValueNotYetSet;

                Progress2 = " + " + finalAmount;
                if (ProgressValueNotYetSet == QuestManager.quests_list[QuestIndex].TargetValue)
                {
                    IsComplete = true;
                    Progress2 += " COMPLETE!";
                }

                // Mirrors the progress into the slot's static field. The default case covers index
                // 2 and any other index.
                switch (QuestIndex)
                {
                    case 0:
                        QuestManager.Quest1_ObjectiveProgressValue = ProgressValueNotYetSet;
                        break;
                    case 1:
                        QuestManager.Quest2_ObjectiveProgressValue = ProgressValueNotYetSet;
                        break;
                    default:
                        QuestManager.Quest3_ObjectiveProgressValue = ProgressValueNotYetSet;
                        break;
                }
            }
            else
            {
                // An empty Progress2 tells DrawTextManager to use the plain white style for the
                // progress line.
                Progress2 = string.Empty;
            }

            Description = (TransitionalText.QuestObjective + description);
            Progress = (TransitionalText.QuestObjective + progress);
            Level = ("Dungeon : " + level);
        }


        public void UpdateTextManager(float DeltaTime)
        {
            // The counter stops at 3. Drawing uses only two steps: above 0 shows the progress
            // line, and above 1 shows the dungeon line.
            if (DrawingThisMany < 3)
            {
                Timer += DeltaTime;
                if (Timer > 0.05f)
                {
                    if (DrawingThisMany < 3)
                        DrawingThisMany++;
                    Timer = 0;
                }
            }
        }

        public void DrawTextManager(SpriteBatch pointspritebatch, SpriteFont GameFont, Vector2 Origin)
        {
            // The text is inset 20 px right and 15 px down, and the lines are spaced 35 px apart.
            Origin += new Vector2(20, 15);

            TextFunctions.DrawTextWithDropShadow(Description, 3, Origin, Color.White, 1f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);

            if (DrawingThisMany > 0)
            {
                // The progress line is goldenrod when the quest was just completed, yellow-green
                // for a partial gain, and plain white when the battle added nothing.
                if (Progress2 != string.Empty)
                {
                    if (IsComplete)
                        TextFunctions.DrawTextWithDropShadow(Progress + Progress2, 3, Origin + new Vector2(0, 35), Color.Goldenrod, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
                    else
                        TextFunctions.DrawTextWithDropShadow(Progress + Progress2, 3, Origin + new Vector2(0, 35), Color.YellowGreen, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
                }
                else
                    TextFunctions.DrawTextWithDropShadow(Progress + Progress2, 3, Origin + new Vector2(0, 35), Color.White, 1f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
            }
            if (DrawingThisMany > 1) { TextFunctions.DrawTextWithDropShadow(Level, 3, Origin + new Vector2(0, 70), Color.White, 1f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false); }

        }


    }
}
