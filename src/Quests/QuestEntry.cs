/*
 * Runs the quest list screen, built from three QuestEntry panels. QuestEntryManager reveals one
 * more panel every 0.15 s and slides each panel in. A tap on a panel opens a QuestDetail_Manager.
 * After a winning battle it marks the panels that moved. Each QuestEntry reads its slot in the
 * static QuestManager fields and rolls a new quest when that slot's target value is -1. Cycling a
 * quest sets its slot back to -1, and ExitFromDetailView then rebuilds only that panel. Both
 * update and draw treat a negative LerperToShowDetailView value as the detail view being on
 * screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.ShopInterirors.QuestsUI;
using System;

namespace PrilaTro.Quests
{
    class QuestEntryManager
    {
        /// <summary>
        /// The three panels, indexed by quest slot 0 to 2. ResetQuests replaces either the whole
        /// array or a single slot.
        /// </summary>
        public QuestEntry[] questenties;
        /// <summary>
        /// One slide-in lerper per panel. Each value is added to its panel's Y position, so the
        /// panel moves from 1024 px below toward its resting place.
        /// </summary>
        LerpHandler_Float[] lerpers;
        float timer;
        /// <summary>
        /// Number of panels revealed so far, from 0 to 3. Update and draw only touch panels below
        /// this count, so the panels appear one after another.
        /// </summary>
        int Activated;

        public LerpHandler_Float LerperToShowDetailView;
        int SelectedEntry;
        QuestDetail_Manager detailmanager;
        bool ViewingDetail;

        /// <summary>
        /// Stops a quest cycle reported by the detail view from being handled more than once per
        /// visit.
        /// </summary>
        bool HasCycledQuest;
        /// <summary>
        /// Slot to rebuild when the detail view closes. 5 lies outside 0 to 2, so ResetQuests
        /// ignores it and rebuilds no panel.
        /// </summary>
        int QuestThatWasReset;

        public QuestEntryManager(SpriteFont GameFont, Player localplayer)
        {
            ResetQuests(GameFont, localplayer);
            LerperToShowDetailView = new LerpHandler_Float();
            // Set after ResetQuests, so the first exit from a detail view rebuilds no panel unless
            // a quest was cycled.
            QuestThatWasReset = 5;
        }

        /// <summary>
        /// Every completed panel overwrites CompletedQuest, so the highest completed index wins.
        /// For example, panels 0 and 2 complete gives 2. With none complete the result is -1 and
        /// false.
        /// </summary>
        public bool CheckCompletedQuests(out int CompletedQuest)
        {
            CompletedQuest = -1;
            bool retVal = false;
            for (int i = 0; i< questenties.Length; i++)
            {
                if (questenties[i].Complete)
                {
                    retVal = true;
                    CompletedQuest = i;
                }
            }

            return retVal;
        }

        public void Exit()
        {
            // detailmanager stays null until SetNewDetailView has run once, so this needs a detail
            // view to have been opened.
            detailmanager.Exit();
        }

        /// <summary>
        /// Responsible for Resetting all the quest data and setup a new quest
        /// </summary>
        /// <param name="GameFont">font</param>
        /// <param name="localplayer">player</param>
        public void ResetQuests(SpriteFont GameFont, Player localplayer, int ResetJustThisQuest = -1)
        {
            HasCycledQuest = false;
            // New lerpers replay every panel's slide-in, even when only one slot is rebuilt.
            lerpers = new LerpHandler_Float[3];
            for (int i = 0; i < lerpers.Length; i++)
            {
                lerpers[i] = new LerpHandler_Float();
                lerpers[i].SetLerp(false, 0, 1024.0f, 3.0f);
            }

            ViewingDetail = false;

            bool NewQuestSet = false;

            // Any value other than -1 rebuilds at most one slot. Indices of 3 or more, such as the
            // default 5, rebuild nothing.
            if (ResetJustThisQuest != -1)
            {
                if (ResetJustThisQuest < 3)
                {
                    questenties[ResetJustThisQuest] = new QuestEntry(ResetJustThisQuest, GameFont, localplayer);
                    QuestManager.SetUpQuestList(ResetJustThisQuest);
                    if (questenties[ResetJustThisQuest].IsNewQuest)
                        NewQuestSet = true;
                }
            }
            else
            {
                // A full reset builds three new panels. Each constructor rolls a new quest for any
                // slot whose target value is -1.
                questenties = new QuestEntry[3];
                for (int i = 0; i< 3; i++)
                {
                    questenties[i] = new QuestEntry(i, GameFont, localplayer);
                    if (questenties[i].IsNewQuest)
                        NewQuestSet = true;
                }
            }

            timer = 0;
            // Setting this to 0 hides all panels again, so the reveal timer shows them in turn.
            Activated = 0;

            // Saves only when some panel rolled a new quest, so the newly rolled quest data is
            // stored.
            if (NewQuestSet)
            {
                if (Game1.g_autoSave)
                {
                    SaveLoad.SaveScores(localplayer, 0);
                }
            }
        }

        public void ExitFromDetailView(SpriteFont GameFont, Player localplayer)
        {
            // Acts only while the detail view is on screen. At other times the call does nothing.
            if (LerperToShowDetailView.Value < 0)
            {
                HasCycledQuest = false;
                detailmanager.Exit();
                // Start and target are both 0, so the detail view leaves at once and the list
                // returns to x offset 0.
                LerperToShowDetailView.SetLerp(false, 0, 0, 3.0f);
                ViewingDetail = false;
                // After a cycle this rebuilds the cycled slot, whose target was set to -1, so it
                // gets a new quest. Otherwise the slot is 5 and only the entrance animation
                // replays.
                ResetQuests(GameFont, localplayer, QuestThatWasReset);
            }
        }

        /// <summary>
        /// Returns true only on the frame a quest cycle is first handled, which tells the caller to
        /// go back to the hallway.
        /// </summary>
        public bool UpdateQuestEntryManager(float DeltaTime, Vector2 Origin, Vector2[] MultiTouchTapArray, SpriteFont GameFont, Player localplayer, SpriteFont Gamefont, bool WaitingForAutoNewQuestsToFinish = false)
        {
            bool BackToHallway = false;

            timer += DeltaTime;
            // Reveals one more panel each time more than 0.15 s has passed. Panel 2 appears after
            // about 0.45 s.
            if (timer > 0.15f && Activated < 3)
            {
                Activated++;
                timer = 0;
            }

            bool Value = false;

            for (int i = 0; i < Activated; i++)
            {
                lerpers[i].UpdateLerpHandler(DeltaTime);

                // Once one panel reports a tap, the later panels are not updated this frame. So at
                // most one tap is handled per frame, and those panels' animations pause for that
                // frame.
                if (!Value)
                {
                    // Panel i sits at x 50 and y (lerper value + i × 160). For example, panel 2 at
                    // rest is 320 px below Origin.
                    Value = questenties[i].UpdateQuestEntry(DeltaTime, Origin + new Vector2(50, lerpers[i].Value + (i * 160)), MultiTouchTapArray);

                    // A tap is discarded while the premium pop-up is open or while automatic new
                    // quests are still being set up.
                    if (InGamePremiumPurchase.PremiumPopUpActive )
                    {
                        Value = false;
                    }
                    if (WaitingForAutoNewQuestsToFinish)
                    {
                        Value = false;
                    }

                    if (Value)
                    {
                        // Taps are ignored while a detail view is already open.
                        if (!ViewingDetail)
                        {
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                            SetNewDetailView(i, GameFont, localplayer);
                        }
                    }
                }
            }

            LerperToShowDetailView.UpdateLerpHandler(DeltaTime);
            // The detail view is only updated while it is on screen.
            if (LerperToShowDetailView.Value < 0)
            {
                if (detailmanager != null)
                {
                    detailmanager.UpdateQuestDetail_Manager(DeltaTime, MultiTouchTapArray, localplayer, GameFont, LerperToShowDetailView.Value);
                    // CycleQuest is a static flag set by the detail view. HasCycledQuest makes
                    // this branch run once until the next exit.
                    if(QuestDetail_Manager.CycleQuest)
                    {
                        if (HasCycledQuest == false)
                        {
                            QuestPage.SwitchToNewQuestsViewAfterCyclingQuest = true;
                            HasCycledQuest = true;
                            QuestThatWasReset = SelectedEntry;
                            // A target of -1 marks the slot as empty, so the next QuestEntry built
                            // for it rolls a new quest.
                            if (SelectedEntry == 0)
                                QuestManager.Quest1_ObjectiveTargetValue = -1;
                            else if (SelectedEntry == 1)
                                QuestManager.Quest2_ObjectiveTargetValue = -1;
                            else if (SelectedEntry == 2)
                                QuestManager.Quest3_ObjectiveTargetValue = -1;
                           
                            QuestManager.SetUpQuestList(-1);
                            BackToHallway = true;

                        }
                    }
                }
            }

            return BackToHallway;
        }

        void SetNewDetailView(int Index, SpriteFont GameFont, Player localplayer)
        {
            ViewingDetail = true;
            // Each open builds a fresh detail manager for the tapped slot.
            detailmanager = new QuestDetail_Manager(Index, GameFont, localplayer);
            // Moves the value from the list view's 0 toward -1024, where the detail view is fully
            // in; negative values mean it is on screen.
            LerperToShowDetailView.SetLerp(false, -1024, 0, 3.0f);
            SelectedEntry = Index;

            // Opening a detail view clears any pending rebuild, so leaving without cycling
            // rebuilds no panel.
            QuestThatWasReset = 5;
        }

        public void DrawQuestEntryManager(SpriteFont GameFont, SpriteBatch pointspritebatch, Vector2 Origin, Texture2D HUDSheet, Texture2D SpriteSheet, Player localplayer, float PageOffset, bool WaitingForAutoNewQuestsToFinish = false)
        {
            // The list is drawn until the detail view is fully in. Its x offset follows the detail
            // lerper, so at -512 the panels sit at x 20 - 512 and slide off to the left.
            if (LerperToShowDetailView.Value > -1024)
            {
                for (int i = 0; i < Activated; i++)
                {
                    questenties[i].DrawQuestEntry(pointspritebatch, GameFont, HUDSheet, Origin + new Vector2(20 + LerperToShowDetailView.Value, lerpers[i].Value + (i * 160)), WaitingForAutoNewQuestsToFinish);
                }
            }

            if (LerperToShowDetailView.Value < 0)
            {
                detailmanager.DrawQuestDetail_Manager(pointspritebatch, SpriteSheet, HUDSheet, GameFont, LerperToShowDetailView.Value, questenties[SelectedEntry], localplayer, PageOffset);
            }
        }

        /// <summary>
        /// Marks the panels this battle moved on (a completed one loses its ">" and its detail
        /// view) only after a win; after a loss the panels stay as they were.
        /// </summary>
        public void LevelJustCompleted(bool BattleIsWin)
        {
            if (BattleIsWin == true)
            {
                for (int i = 0; i < questenties.Length; i++)
                {
                    // quests_list[i] is the QuestHelper for slot i, and it carries that slot's
                    // battle results.
                    questenties[i].SetForResults(QuestManager.quests_list[i]);
                }
            }
        }

    }

    /// <summary>
    /// One quest panel. It holds a frame, an opening scale animation and the panel's text, and it
    /// reports taps back to the manager.
    /// </summary>
    class QuestEntry
    {
        public bool IsNewQuest;
        public bool Complete;

        FF_Frame ff_frame;
        /// <summary>
        /// Set once the last battle changed this quest, and never cleared afterwards.
        /// </summary>
        bool NewActionSeenInLastMision;
        /// <summary>
        /// True when the last battle finished this quest. Such a panel cannot be tapped and shows
        /// no "&gt;" arrow.
        /// </summary>
        bool IsNewlyCompleted;
        bool CannotSkipScreen;

        LerpHandler_Float verticalscalelerper;

        QuestEntryTextManager textmanager;

        public int QuestIndex;

        public QuestEntry(int _QuestIndex, SpriteFont GameFont, Player localplayer)
        {
            NewActionSeenInLastMision = false;
            QuestIndex = _QuestIndex;

            CannotSkipScreen = false;

            string description = " ";
            string level = " ";
            string progress = " ";
            float progess_value_splitter = 0;

            Complete = false;
            IsNewQuest = false;

            // Each index uses its own slot fields. A target of -1 means the slot is empty, so a
            // quest is rolled straight into QuestManager's static fields and then SetUpQuestList
            // is called for that slot.
            if (QuestIndex == 0)
            {
                if (QuestManager.Quest1_ObjectiveTargetValue == -1)
                {
                    IsNewQuest = true;

                    QuestManager.SetNewQuest(localplayer,
                        out QuestManager.Quest1_Level,
                        out QuestManager.Quest1_ObjectiveType,
                        out QuestManager.Quest1_ObjectiveTargetValue,
                        out QuestManager.Quest1_ObjectiveProgressValue,
                        out QuestManager.Quest1_ExtraValue);
                    QuestManager.SetUpQuestList(0);
                }

                QuestDescriptions.GetQuestDescriptions(out description,
                    out level,
                    out progress,
                    out progess_value_splitter,
                    QuestManager.Quest1_Level,
                    (QuestObjecteType)QuestManager.Quest1_ObjectiveType,
                    QuestManager.Quest1_ObjectiveTargetValue,
                    QuestManager.Quest1_ObjectiveProgressValue,
                    QuestManager.Quest1_ExtraValue);
            }
            else if (QuestIndex == 1)
            {
                if (QuestManager.Quest2_ObjectiveTargetValue == -1)
                {
                    IsNewQuest = true;

                    QuestManager.SetNewQuest(localplayer,
                        out QuestManager.Quest2_Level,
                        out QuestManager.Quest2_ObjectiveType,
                        out QuestManager.Quest2_ObjectiveTargetValue,
                        out QuestManager.Quest2_ObjectiveProgressValue,
                        out QuestManager.Quest2_ExtraValue);

                    QuestManager.SetUpQuestList(1);
                }

                QuestDescriptions.GetQuestDescriptions(out description,
                    out level,
                    out progress,
                    out progess_value_splitter,
                    QuestManager.Quest2_Level,
                    (QuestObjecteType)QuestManager.Quest2_ObjectiveType,
                    QuestManager.Quest2_ObjectiveTargetValue,
                    QuestManager.Quest2_ObjectiveProgressValue,
                    QuestManager.Quest2_ExtraValue);
            }
            else if (QuestIndex == 2)
            {
                if (QuestManager.Quest3_ObjectiveTargetValue == -1)
                {
                    IsNewQuest = true;

                    QuestManager.SetNewQuest(localplayer,
                        out QuestManager.Quest3_Level,
                        out QuestManager.Quest3_ObjectiveType,
                        out QuestManager.Quest3_ObjectiveTargetValue,
                        out QuestManager.Quest3_ObjectiveProgressValue,
                        out QuestManager.Quest3_ExtraValue);

                    QuestManager.SetUpQuestList(2);
                }

                QuestDescriptions.GetQuestDescriptions(out description,
                    out level,
                    out progress,
                    out progess_value_splitter,
                    QuestManager.Quest3_Level,
                    (QuestObjecteType)QuestManager.Quest3_ObjectiveType,
                    QuestManager.Quest3_ObjectiveTargetValue,
                    QuestManager.Quest3_ObjectiveProgressValue,
                    QuestManager.Quest3_ExtraValue);
            }

            // The text manager is built after any roll, so it reads the new quest. It also applies
            // the progress gained in the last battle.
            textmanager = new QuestEntryTextManager(QuestIndex);

            if (textmanager.IsComplete)
                Complete = true;

            ff_frame = new FF_Frame(Vector2.Zero, new Vector2(960, 85), 3.0f);

            verticalscalelerper = new LerpHandler_Float();
            // By the same SetLerp pattern, the scale goes from 0 toward 1 and opens the panel
            // vertically.
            verticalscalelerper.SetLerp(true, 1, 0, 3.0f);
            ff_frame.SetForQuest(0);

            if (IsNewQuest)
            {
                // A newly rolled quest gets the same SetForMasseuese frame call that SetForResults
                // makes for a panel that had battle action.
                ff_frame.SetForMasseuese();
            }
        }

        public void SetForResults(QuestHelper helper)
        {
            // Panels whose quest was untouched in the last battle keep their normal look.
            if (helper.HadSomeActionThisBattle == true)
            {
                NewActionSeenInLastMision = true;
                CannotSkipScreen = true;

                ff_frame.SetForMasseuese();

                // A completed quest then overrides this with SetForQuest(0).
                ff_frame.SetForQuest(4.0f);

                // The panel's text manager has already added this battle's gain to ProgressValue,
                // so a quest this battle completed has reached its target.
                if (helper.ProgressValue >= helper.TargetValue)
                {
                    IsNewlyCompleted = true;
                    CannotSkipScreen = true;

                    ff_frame.SetForQuest(0);
                }
            }
        }

        public bool UpdateQuestEntry(float DeltaTime, Vector2 Offset, Vector2[] MultiTouchTapArray)
        {
            verticalscalelerper.UpdateLerpHandler(DeltaTime);
            ff_frame.UpdateColours(DeltaTime);

            // The text lines start revealing only once the panel is more than 80% open.
            if (verticalscalelerper.Value > 0.8f)
            {
                textmanager.UpdateTextManager(DeltaTime);
            }

            bool retVal = false;

            for (int i = 0; i < MultiTouchTapArray.Length; i++)
            {
                // Only tap slots with X >= 0 are tested, so negative X marks an unused slot. The
                // hit box is 1000 × 150 at the frame location plus Offset.
                if (MultiTouchTapArray[i].X >= 0 && retVal == false)
                {
                    retVal = MathStuff.CheckPointCollision(false, ff_frame.vLocation + Offset, 1.0f, 1000, 150, MultiTouchTapArray[i]);
                }
            }

            // A panel the last battle completed never reports a tap, so no detail view can open
            // for it.
            if (IsNewlyCompleted)
            {
                retVal = false;
            }

            return retVal;
        }

        public void DrawQuestEntry(SpriteBatch PointSpriteBatch, SpriteFont GameFont, Texture2D HUDSheet, Vector2 Offset, bool SkipArrow = false,float NewWidth = -1)
        {
            // A width of -1 means the frame's own width. Any other width is used for this one
            // draw, and the old width is then put back.
            if (NewWidth != -1)
            {
                float OldWidth = ff_frame.WidthAndHeight.X;
                ff_frame.WidthAndHeight.X = NewWidth;
                ff_frame.DrawFF_Frame(PointSpriteBatch, HUDSheet, verticalscalelerper.Value, Offset);
                ff_frame.WidthAndHeight.X = OldWidth;
            }
            else
                ff_frame.DrawFF_Frame(PointSpriteBatch, HUDSheet, verticalscalelerper.Value, Offset);
            

            textmanager.DrawTextManager(PointSpriteBatch, GameFont, ff_frame.vLocation + Offset);
            // Complete is also set during drawing, so the flag follows the text manager's state.
            if(textmanager.IsComplete)
            {
                Complete = true;
            }

            // The labels appear only once the panel is at least 90% open, and never when SkipArrow
            // is set.
            if (verticalscalelerper.Value >= 0.9f && !(SkipArrow))
            {
                if (IsNewQuest)
                    TextFunctions.DrawTextWithDropShadow("New Quest", 4, Offset + new Vector2(850, 35), Color.Goldenrod, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, PointSpriteBatch, Game1.ReferenceScreenRes, true, true);

                if(Complete)
                    TextFunctions.DrawTextWithDropShadow("Quest Complete!", 4, Offset + new Vector2(800, 35), Color.Green, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, PointSpriteBatch, Game1.ReferenceScreenRes, true, true);

                if (IsNewlyCompleted == false)
                    TextFunctions.DrawTextWithDropShadow(">", 10, Offset + new Vector2(900, -8), Color.Green, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, PointSpriteBatch, Game1.ReferenceScreenRes, false, true);
            }
        }

    }
}
