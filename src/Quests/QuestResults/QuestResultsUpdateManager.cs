/*
 * Runs the quest results view shown after a level: it lists the quest entries, plays a reward
 * overlay for a completed quest, and reports when the skip button is pressed to leave. The
 * constructor runs SetUpSCreen, and it runs again each time an overlay finishes. The lerper and
 * QuestEntryManager are created only on the first run and then kept. The buttons, the
 * completed-quest index and the overlay are rebuilt each run, so completed quests are handled one
 * after another. Without an overlay, the update drives the back button's slide and the detail
 * view, and the draw method follows the same split.
 */
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using PrilaTro;
namespace PrilaTro.Quests.QuestResults
{
    class QuestResultsUpdateManager
    {
        bool HasStartedExit;
        QuestEntryManager questentrymanager;
        Vector2 Origin;
        BackOKButton GoBackFromCycleButton;
        BackOKButton NextButton;

        /// <summary>
        /// Index of the quest entry the overlay is for; -1 from CheckCompletedQuests means there is
        /// none.
        /// </summary>
        int CompletedQuest;
        QuestCompleteOverLay questcompleteoverlay;
        bool UseBackButtonDuringDetailView;
        LerpHandler_Float lerperforresultsview;
        bool BattleIsWin;
        /// <summary>
        /// True only while an overlay is showing; update and draw both branch on it, and it is
        /// cleared when no quest index came back.
        /// </summary>
        bool WaitingForAutoNewQuests;
        public QuestResultsUpdateManager(Player localplayer, SpriteFont GameFont, bool _BattleIsWin)
        {
            UseBackButtonDuringDetailView = true;

            SetUpSCreen(localplayer, GameFont, _BattleIsWin);
        }

        void SetUpSCreen(Player localplayer, SpriteFont GameFont, bool _BattleIsWin)
        {

            if (lerperforresultsview == null)
            {
                lerperforresultsview = new LerpHandler_Float();
                if (Game1.gamestate == GameState.QuestResults
                    || Game1.gamestate == GameState.QuestResultsSetUp)
                {
                    // Starts the results-view offset at -1024, which places the back button
                    // off-screen until a detail view opens and slides it in.
                    lerperforresultsview.SetLerp(true, -1024, -1024, 3f);
                }
            }

            HasStartedExit = false;

            BattleIsWin = _BattleIsWin;

            if (questentrymanager == null)
            {
                questentrymanager = new QuestEntryManager(GameFont, localplayer);
                // LevelJustCompleted runs only with the first entry manager, so later setups after
                // an overlay do not report the level again.
                questentrymanager.LevelJustCompleted(_BattleIsWin);
            }



            // Checked again on every setup, so after one completed quest has been reset, the next
            // call can return the next one, or none.
            WaitingForAutoNewQuests = questentrymanager.CheckCompletedQuests(out CompletedQuest);

            Origin = new Vector2(10, 150);

            GoBackFromCycleButton = new BackOKButton(localplayer);
            GoBackFromCycleButton.BackOKButtonForInteriors(localplayer);

            NextButton = new BackOKButton(localplayer);
            NextButton.BackOKButtonForSkip(localplayer);


            QuestManager.CheckForCompletedQuestsAtResultsSetUp(questentrymanager, _BattleIsWin);

            // A true result with index -1 still falls back to the list view, since update and draw
            // index questenties with CompletedQuest while an overlay runs.
            if (WaitingForAutoNewQuests)
            {
                if (CompletedQuest == -1)
                {
                    WaitingForAutoNewQuests = false;
                }
                else
                {
                    questcompleteoverlay = new QuestCompleteOverLay(localplayer, GameFont);
                }
            }
        }
        public bool UpdateQuestResultsUpdateManager(float DeltaTime, Vector2[] MultiTouchTapArray, SpriteFont GameFont, Player localplayer, int SelectedLocalPlayerID)
        {
            bool ExitButtonPressed = false;

             // The entry manager is updated every frame, also while an overlay runs, and is passed
             // the overlay flag.
             bool CycleBuuttonPressed = questentrymanager.UpdateQuestEntryManager(DeltaTime, Origin, MultiTouchTapArray, GameFont, localplayer, GameFont,WaitingForAutoNewQuests);



             lerperforresultsview.UpdateLerpHandler(DeltaTime);


             if (WaitingForAutoNewQuests)
             {
                 bool ForseReset = false;
                 bool dimies = questcompleteoverlay.UpdateQuestCompleteOverLay(DeltaTime, MultiTouchTapArray, questentrymanager.questenties[CompletedQuest], out ForseReset, localplayer, SelectedLocalPlayerID);

                 // ForseReset is true only on the frame the overlay accepts OK, so the completed
                 // entry is rebuilt once.
                 if (ForseReset)
                 {
                     questentrymanager.ResetQuests(GameFont, localplayer, CompletedQuest);
                 }

                 // Once the overlay has slid away, setup runs again to pick up any further
                 // completed quest or return to the list view.
                 if (dimies)
                 {
                     SetUpSCreen(localplayer, GameFont, BattleIsWin);
                 }
             }
             else
             {
                 {
                     bool ReturnButtonPressed = false;

                     // Reset each frame and cleared only by the list-view branch below, so the
                     // back button takes taps only outside that case.
                     UseBackButtonDuringDetailView = true;

                     {
                         // A value above -1020 with a target of 0 means the list view is showing
                         // or the detail view is sliding back out. The back button then takes no
                         // taps and the results offset slides off toward -1024.
                         if (questentrymanager.LerperToShowDetailView.Value > -1020 && questentrymanager.LerperToShowDetailView.TargetValue == 0)
                         {
                             if (Game1.gamestate == GameState.QuestResults
                                 || Game1.gamestate == GameState.QuestResultsSetUp)
                             {
                                 UseBackButtonDuringDetailView = false;
                                 // The target check keeps the slide from being restarted on every
                                 // update.
                                 if (lerperforresultsview.TargetValue > -1024)
                                 {
                                     lerperforresultsview.SetLerp(false, -1024, 0, 3f);
                                 }
                             }

                         }
                         else
                         {
                             if (Game1.gamestate == GameState.QuestResults
                                 || Game1.gamestate == GameState.QuestResultsSetUp)
                             {
                                 // Likewise re-targets the offset to 0 only when it is not already
                                 // heading there, bringing the back button back on-screen for the
                                 // detail view.
                                 if (lerperforresultsview.TargetValue != 0)
                                 {
                                     lerperforresultsview.SetLerp(false, 0, 0, 3f);
                                 }
                             }

                         }

                     }


                if(UseBackButtonDuringDetailView)
                {
                 ReturnButtonPressed = GoBackFromCycleButton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

                 // An active premium pop-up swallows the back press, and the skip press below in
                 // the same way.
                 if (InGamePremiumPurchase.PremiumPopUpActive)
                 {
                     ReturnButtonPressed = false;
                 }
                }
                 {
                     // A cycle press from the entry manager counts as a back press. In the
                     // QuestResults state it also clears the cycle and pop-up flags.
                     if (CycleBuuttonPressed)
                     {
                         ReturnButtonPressed = true;

                         if (Game1.gamestate == GameState.QuestResults
                             && QuestDetail_Manager.CycleQuest)
                         {
                             InGamePremiumPurchase.PremiumPopUpActive = false;
                             QuestDetail_Manager.CycleQuest = false;
                         }
                     }
                 }

                 if (ReturnButtonPressed)
                 {
                     if (questentrymanager.LerperToShowDetailView.TargetValue == -1024)
                     {
                         questentrymanager.ExitFromDetailView(GameFont, localplayer);
                         // We have just cycled the screen, do not exit
                     }
                 }
                 {
                     bool PressedSkips = NextButton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

                     if (InGamePremiumPurchase.PremiumPopUpActive)
                     {
                         PressedSkips = false;
                     }

                     if (PressedSkips)
                     {
                         // HasStartedExit makes the exit signal and the quest list setup happen
                         // only on the first skip press; later presses return false.
                         if (!HasStartedExit)
                         {
                             HasStartedExit = true;

                             ExitButtonPressed = true;

                             QuestManager.SetUpQuestList(-1);
                         }


                     }
                 }
                 }
             }

            return ExitButtonPressed;
        }

        public void DrawQuestResultsUpdateManager(SpriteBatch pointspitebatch, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont, Player localplayer)
        {
            // While an overlay runs, the list is drawn without buttons and the overlay is drawn
            // after it.
            if (WaitingForAutoNewQuests)
            {
                questentrymanager.DrawQuestEntryManager(GameFont, pointspitebatch, Origin, HUDSheet, SpriteSheet, localplayer, 0, false);


                questcompleteoverlay.DrawQuestCompleteOverLay(pointspitebatch, SpriteSheet, GameFont, questentrymanager.questenties[CompletedQuest], HUDSheet);
            }
            else
            {
                // The back button's X offset is the results-view offset, so at -1024 it is drawn
                // shifted off-screen and at 0 in place.
                GoBackFromCycleButton.DrawBackOKButton(pointspitebatch, SpriteSheet, GameFont, new Vector2(lerperforresultsview.Value, 0));
                NextButton.DrawBackOKButton(pointspitebatch, SpriteSheet, GameFont, Vector2.Zero);

                questentrymanager.DrawQuestEntryManager(GameFont, pointspitebatch, Origin, HUDSheet, SpriteSheet, localplayer, 0, false);
            }
        



            // Shown once the count exceeds the hundred above the stored rank count, e.g. a rank
            // count of 2 needs more than 300 completed quests. Its X adds 1024 to the same offset,
            // so it sits at 1000 when the offset is -1024.
            if (Game1.gamestate == GameState.QuestResults
               && Player.NumberOfQuestsCompleted > Player.RankedUpThisManyTimesInQuests * 100 + 100)
            {
                TextFunctions.DrawTextWithDropShadow("Go to quest-tent for rank-up rewards!", 3f, new Vector2(1000f, 60f) + new Vector2(lerperforresultsview.Value + 1024, 0), Color.Goldenrod, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspitebatch, Game1.ReferenceScreenRes, true, true);
            }
        }
    }
}
