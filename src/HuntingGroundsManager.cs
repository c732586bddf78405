/*
 * Drives the multiplayer hunting grounds screen as a state machine held in two static fields.
 * huntingGroundMode is the running mode, and NextHuntingGroundsMode is a queued mode that is
 * copied over only when a fade to black completes. Setup chooses between a trophy dice progress
 * screen and the lobby, and each update runs whichever screen the mode selects. The lobby's
 * buttons queue the pre-battle records viewer, open the upgrade tree or leaderboards panel, or
 * leave for the menu. The panel slides over the lobby on one lerp value that rests at 1024; any
 * other value means the panel is shown and takes input.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.Leaderboards;
using PrilaTro.Metrics;
using PrilaTro.PVP_Mode;
using PrilaTro.PVP_UpgradeTree;

namespace PrilaTro 
{
    class HuntingGroundsManager
    {
        internal static bool WaitingForServerToRetrieveDiceCount, WaitingForLeaderBoards;
        public LeaderboardViewManager leaderboardviewmanager;        
        /// <summary>
        /// X position of the rewards or leaderboards panel, with 1024 meaning closed. Lobby
        /// elements are drawn at this value minus 1024 so they move with it; at 512 the panel sits
        /// at X 512 and the lobby at -512.
        /// </summary>
        public LerpHandler_Float lateralLerperToRewards;

        MultiplayerLoadingScreen multiplayerloadingscreen;

        /// <summary>
        /// Both mode fields are static, so they outlive an instance; the constructor resets both to
        /// ModeSelectSetUp.
        /// </summary>
        internal static HuntingGroundsMode huntingGroundMode, NextHuntingGroundsMode;
        HuntingGrounds_RoundSelectMode HuntingGroundSelect;
        PVP_localresultsController PVP_Ladder_localresults;

        internal static int RoundLevel;
        /// <summary>
        /// Set by GoBack. It blocks queued mode swaps, so the fade to black leads only to the menu.
        /// </summary>
        bool ExitingModeToMenu;
        CharacterQuickSelect quickselectHeroes;
        BattleRecord_ViewManager battleresults;
        UpgradeTreeManager treemanager;
        /// <summary>
        /// GameSTartHasBeenTriggered makes the battle start run once even if the begin button
        /// reports more presses during the fade. TreeManagerActive_NotLeaderboards picks the panel:
        /// true for the upgrade tree, false for leaderboards.
        /// </summary>
        bool GameSTartHasBeenTriggered, TreeManagerActive_NotLeaderboards;

        TrophyDiceProgressUpdate trophydiceprogress;

        public HuntingGroundsManager()
        {
            PVP_GameManager.PVPGameComplete = false;
            RoundLevel = 0;
            huntingGroundMode = HuntingGroundsMode.ModeSelectSetUp;
            NextHuntingGroundsMode = HuntingGroundsMode.ModeSelectSetUp;
        }

        public void SetUpHuntingGrounds(Player localplayer, int SelectedLocalPlayerID, ClsColour ClearScreenColour)
        {
            // Signed-in players who have played multiplayer before start on the trophy dice
            // progress screen; everyone else keeps the constructor's ModeSelectSetUp and goes
            // straight to the lobby.
            if (SignInController.mInstance.mIsSignInToSollenex && Player.Stat_AllTime_MultiplayerGamesPlayed > 0)
            {
                huntingGroundMode = HuntingGroundsMode.WaitingForFrozenSetUp;
                NextHuntingGroundsMode = HuntingGroundsMode.WaitingForFrozenSetUp;
                Game1.HasComeFromWorldMap_NewTrophyDiceReveal = false;
            }

            treemanager = new UpgradeTreeManager(localplayer);
            lateralLerperToRewards = new LerpHandler_Float();
            // Parks the panel at the closed 1024 position, so no panel update or draw runs until a
            // lobby button starts a slide.
            lateralLerperToRewards.SetLerp(true, 1024, 1024, 1);
            GameSTartHasBeenTriggered = false;

            HuntingGroundSelect = new HuntingGrounds_RoundSelectMode();
            ExitingModeToMenu = false;
            PVP_Ladder_localresults = new PVP_localresultsController();
            PVP_Ladder_localresults.SetUpSCreen();
            CreateUpHuntingGroundsDice(localplayer, SelectedLocalPlayerID);
            lateralLerperToRewards.SetLerp(true, 1024f, 1024f, 1f);
            HuntingGroundSelect.SetUpScrollingWorld(localplayer, ClearScreenColour, SelectedLocalPlayerID);
            // The clear colour is handed to the scrolling world setup first and only then set to
            // black.
            ClearScreenColour.SetAllColours(0, 0, 0);
        }

        public void CreateUpHuntingGroundsDice(Player localplayer, int SelectedLocalPlayerID)
        {
            quickselectHeroes = new CharacterQuickSelect();

            quickselectHeroes.SetUpQuickSelect(localplayer, SelectedLocalPlayerID);
        }

        public void UpdateHuntingGrounds(float DeltaTime, 
            Vector2[] MultiTouchTapArray, ScrollingBackground scrollingbackgroundformenu, ClsColour ClearScreenColour,
            Player localplayer, ScreenFade screenfade, ref int selectedHeroID, 
            WorldMap worldmap, Game1 Game1Instance, PartyPortraits partyportraits, ref ContentManager MusicMngr,
            out bool PressedGoToLeaderboards, out bool PressedBeginBattle,
            out bool BeginDownloadBattleRecords, SpriteFont GameFont,
            Vector2[] multiTouchTouchLocations
            )
        {
            // PressedGoToLeaderboards and PressedBeginBattle are never set true in this method;
            // only BeginDownloadBattleRecords can change below.
            BeginDownloadBattleRecords = false;
            PressedGoToLeaderboards = false;
            PressedBeginBattle = false;

           

            lateralLerperToRewards.UpdateLerpHandler(DeltaTime);

            if (huntingGroundMode == HuntingGroundsMode.WaitingForFrozen ||
                huntingGroundMode == HuntingGroundsMode.ModeSelect)
            {
                HuntingGroundSelect.UpdateScrollingWorld(DeltaTime);
            }

            if (huntingGroundMode == HuntingGroundsMode.WaitingForFrozenSetUp ||
                huntingGroundMode == HuntingGroundsMode.WaitingForFrozen)
            {
                // The progress screen is built and gets its first update in the same frame.
                if (huntingGroundMode == HuntingGroundsMode.WaitingForFrozenSetUp)
                {
                    trophydiceprogress = new TrophyDiceProgressUpdate(localplayer);
                    huntingGroundMode = HuntingGroundsMode.WaitingForFrozen;
                }

                bool NeedToDownloadNewInfo = false;
                bool ReturnToMainMenu = false;
                bool Exiting = trophydiceprogress.UpdateDiceProgressUpdate(DeltaTime, MultiTouchTapArray, out NeedToDownloadNewInfo, out ReturnToMainMenu,
                    localplayer, GameFont, multiTouchTouchLocations);

                if (ReturnToMainMenu)
                {
                    GoBack(screenfade, Game1Instance, localplayer, worldmap, partyportraits);
                }

                if (NeedToDownloadNewInfo)
                {
                    // After a finished PVP game the flag is consumed instead of asking for a
                    // download; otherwise the caller is told to download battle records.
                    if (PVP_GameManager.PVPGameComplete)
                    {
                        PVP_GameManager.PVPGameComplete = false;
                    }
                    else
                    {
                        BeginDownloadBattleRecords = true;
                    }
                }

                // Leaving the progress screen reaches the lobby setup below in this same frame,
                // with no fade.
                if (Exiting)
                {
                    huntingGroundMode = HuntingGroundsMode.ModeSelectSetUp;
                    NextHuntingGroundsMode = HuntingGroundsMode.ModeSelectSetUp;
                }
            }


            // Mode changes queued in NextHuntingGroundsMode only take effect once the fade to
            // black completes, so the swap is hidden; none while the fade leaves for the map.
            if (screenfade.FadeToBlackComplete && NextHuntingGroundsMode != huntingGroundMode && !ExitingModeToMenu)
            {
                huntingGroundMode = NextHuntingGroundsMode;
            }

            // Reads ReturnedFromPVPBattle before the stamina timer update, so UpdateLobby can
            // compare it with the value after that update.
            bool ReturnedFromPVPMode = UpdatePVPPlayerStamina(localplayer);

            if (huntingGroundMode == HuntingGroundsMode.ModeSelectSetUp ||
                huntingGroundMode == HuntingGroundsMode.ModeSelect)
            {
                if (huntingGroundMode == HuntingGroundsMode.ModeSelectSetUp)
                {
                    // SetUpLobby moves huntingGroundMode to ModeSelect but leaves
                    // NextHuntingGroundsMode unchanged. A later completed fade to black with
                    // ExitingModeToMenu false copies that value back.
                    SetUpLobby(scrollingbackgroundformenu, ClearScreenColour, localplayer, ref selectedHeroID);
                }
                UpdateLobby(DeltaTime, MultiTouchTapArray, localplayer, ref selectedHeroID, scrollingbackgroundformenu,
                    screenfade, worldmap, Game1Instance, ref MusicMngr, partyportraits, ReturnedFromPVPMode);
            }


            //this is the pre battle set up and screen
            if (huntingGroundMode == HuntingGroundsMode.BattleRecordsViewerPreBattleSetUp ||
                huntingGroundMode == HuntingGroundsMode.BattleRecordsViewerPreBattle)
            {
                if (huntingGroundMode == HuntingGroundsMode.BattleRecordsViewerPreBattleSetUp)
                {
                    // This mode is reached only through a completed fade to black, so the records
                    // are built while the screen is black. BeginFade(false) then runs, the
                    // opposite direction to the BeginFade(true) calls that lead here.
                    SetUpPreBattle_BattleRecordsViewer(localplayer);
                    screenfade.BeginFade(false);
                }
                UpdatePreBattle_BattleRecordsViewer(DeltaTime, MultiTouchTapArray, localplayer, ref selectedHeroID,
                    screenfade, Game1Instance, worldmap, partyportraits);
            }



            // Panel input runs after the mode's own update, and only while the panel is away from
            // its closed 1024 position.
            if (lateralLerperToRewards.Value != 1024)
            {                
                UpdateScreenLerpBackFromLeaderBoardsOrPVPUpgradeTree(DeltaTime, MultiTouchTapArray, localplayer, Game1Instance);
            }
        }

        private void GoBack(ScreenFade screenfade, Game1 Game1Instance, Player localplayer, WorldMap worldmap, PartyPortraits partyportraits)
        {
            // Fades to black with ExitingModeToMenu set, which keeps the queued-mode swap off
            // while the next game state is the menu.
            screenfade.BeginFade(true);
            ExitingModeToMenu = true;
            Game1.nextgamestate = GameState.Menu;
            PleaseWaitMessage.DrawMessage = false;
            MapIconButton.ForceZoomOut = true;
            worldmap.GoBackFromMissionsToMap(Game1Instance, localplayer, partyportraits);
        }

        public void DrawHuntingGrounds(ScrollingBackground scrollingbackgroundformenu, SpriteBatch pointspritebatch,
            Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet,
            Texture2D DungeonTiles, Player localplayer, 
            int SelectedHeroID, SpriteBatch pointspritebatchtoplayer)
        {
            // Draw order sets the layering: scrolling world, then lobby and hero quick select,
            // then records, then the sliding panel, with the trophy progress overlay last and on
            // top.
            if (huntingGroundMode == HuntingGroundsMode.WaitingForFrozen ||
                huntingGroundMode == HuntingGroundsMode.ModeSelect)
            {
                HuntingGroundSelect.DrawScrollingWorld(pointspritebatch, SpriteSheet, GameFont, DungeonTiles);
            }

            if (huntingGroundMode == HuntingGroundsMode.ModeSelect)
            {
                HuntingGroundSelect.DrawNewRoundSelectScreen(scrollingbackgroundformenu, pointspritebatch, SpriteSheet, GameFont,
                    DungeonTiles, HUDSheet, localplayer, new Vector2(lateralLerperToRewards.Value - 1024, 0));

                quickselectHeroes.DrawCharacterQuickSelect(pointspritebatch, SpriteSheet, GameFont, localplayer,
                   SelectedHeroID, new Vector2(lateralLerperToRewards.Value - 1024, 0));
            }

            if (huntingGroundMode == HuntingGroundsMode.BattleRecordsViewerPreBattle)
            {
                battleresults.DrawBattleRecords(pointspritebatch, SpriteSheet, GameFont);
            }



            if (lateralLerperToRewards.Value != 1024)
            {
                if (TreeManagerActive_NotLeaderboards)
                {
                    treemanager.DrawTreeManager(pointspritebatch, SpriteSheet, GameFont, lateralLerperToRewards.Value,
                        pointspritebatchtoplayer, HUDSheet, localplayer);
                }
                else
                {
                    leaderboardviewmanager.DrawLeaderboard(pointspritebatch, SpriteSheet, GameFont,
                    new Vector2(lateralLerperToRewards.Value, 0), HUDSheet);
                }
            }           

            if (huntingGroundMode == HuntingGroundsMode.WaitingForFrozen)
            {
                trophydiceprogress.DrawDiceProgressUpdate(pointspritebatch, GameFont, SpriteSheet, HUDSheet, localplayer);
            }
        }

        /// <summary>
        /// Sets both mode fields, so the fade-completion check does not swap the mode back to the
        /// setup value.
        /// </summary>
        private void SetUpPreBattle_BattleRecordsViewer(Player localplayer)
        {
            battleresults = new BattleRecord_ViewManager();
            battleresults.SetUpBattleRecords(localplayer);
            huntingGroundMode = HuntingGroundsMode.BattleRecordsViewerPreBattle;
            NextHuntingGroundsMode = HuntingGroundsMode.BattleRecordsViewerPreBattle;
        }


        private bool UpdatePVPPlayerStamina(Player localplayer)
        {
            bool ReturnedFromPVPMode = localplayer.ReturnedFromPVPBattle;
            StaminaManager.UpdateHeroStaminaTimerAndStatus(localplayer);
            return ReturnedFromPVPMode;
        }

        private void UpdatePreBattle_BattleRecordsViewer(float DeltaTime, Vector2[] MultiTouchTapArray,
            Player localplayer, ref int selectedHeroID, ScreenFade screenfade, Game1 Game1Instance,
            WorldMap worldmap, PartyPortraits partyportraits)
        {
            bool PressedBeginBattle;
            bool BackButtonPressed = false;
            battleresults.UpdateBattleRecords(DeltaTime, MultiTouchTapArray, out PressedBeginBattle, localplayer.heroes[selectedHeroID], localplayer, out BackButtonPressed, selectedHeroID);
            bool GoBackToLocalPlayerantasy = false;
            if (PressedBeginBattle)
            {
                GoBackToLocalPlayerantasy = true;
            }
            // GameSTartHasBeenTriggered limits this block to one run: fade to black, queue
            // GameSetUp with PVP on, stamp the battle time, save if autosave is on and reset the
            // chosen hero.
            if (GoBackToLocalPlayerantasy && !GameSTartHasBeenTriggered)
            {
                GameSTartHasBeenTriggered = true;
                screenfade.BeginFade(true);
                Game1.nextgamestate = GameState.GameSetUp;
                Game1.PVP_Active = true;
                PleaseWaitMessage.DrawMessage = false;

                // A revenge battle's record is played once: it leaves the records as the battle starts.
                if (PVPBattleRecord_Manager.ThisIsARevengeBattle)
                {
                    PVPBattleRecord_Manager.PurgeRevengeBattleOpponentAfterStartingBattle(localplayer);
                }
                // The revenge purge and this timestamp come before the save, so SaveScores
                // receives both.
                localplayer.TimeSinceLastPVPBattle = TimeClockSystem.CurrentDateTime;
                if (Game1.g_autoSave)
                {
                    SaveLoad.SaveScores(localplayer, 0);
                }
                localplayer.heroes[selectedHeroID].ResetForGame();
                DailyDungeon.DailyDungeonActive = false;
            }
            if (BackButtonPressed)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Back);
                // The back button in the records viewer leaves for the menu, not the lobby.
                GoBack(screenfade, Game1Instance, localplayer, worldmap, partyportraits);
            }
        }

        /// <summary>
        /// Called only while the panel is open or sliding. The active panel's update reports
        /// whether its back control was used.
        /// </summary>
        private void UpdateScreenLerpBackFromLeaderBoardsOrPVPUpgradeTree(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, Game1 Game1Instance)
        {
            bool GoingBack = false;
            if (TreeManagerActive_NotLeaderboards)
            {
                GoingBack = treemanager.UpdateTreeManager(DeltaTime, lateralLerperToRewards.Value, MultiTouchTapArray, localplayer, Game1Instance.DragActive,
                    Game1Instance.DragVectorThisFrame, Game1Instance.ReleaseTapArray,Game1Instance.GameFont);
            }
            else
            {
                GoingBack = leaderboardviewmanager.UpdateLeaderboardsManager(MultiTouchTapArray, DeltaTime, Game1Instance.DragActive, Game1Instance.DragVectorThisFrame,
                    new Vector2(lateralLerperToRewards.Value, 0), localplayer);
            }

            if (GoingBack)
            {
                // Starts the slide back toward the closed 1024 position; panel updates and draws
                // stop once the value equals it.
                lateralLerperToRewards.SetLerp(false, 1024, 0, 5);
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                HuntingGroundSelect.SetUpStatusBar();
            }
        }
        public void SetUpLobby(ScrollingBackground scrollingbackgroundformenu, ClsColour ClearScreenColour, Player localplayer, ref int selectedHeroID)
        {
            HuntingGroundSelect.SetUpNewRoundSelectScreen(scrollingbackgroundformenu, ClearScreenColour, localplayer, selectedHeroID);
            huntingGroundMode = HuntingGroundsMode.ModeSelect;

        }

        /// <summary>
        /// LocalplayerIsReady is the ReturnedFromPVPBattle value from before this frame's stamina
        /// update.
        /// </summary>
        public void UpdateLobby(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer,
            ref int selectedHeroID, ScrollingBackground scrollingbackgroundformenu,
            ScreenFade screenfade, WorldMap worldmap, Game1 Game1Instance, ref ContentManager MusicMngr,
            PartyPortraits partyportraits, bool LocalplayerIsReady)
        {
            // A new hero pick rebuilds the lobby buttons for that hero.
            bool selectionMade = quickselectHeroes.UpdateCharacterSelect(DeltaTime, MultiTouchTapArray, ref selectedHeroID);

            if (selectionMade)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                HuntingGroundSelect.buttons.SetUpHuntingButtons(localplayer, selectedHeroID);
            }
            // Catches a return that happened during this frame's stamina update: the flag was
            // false before and true now. The buttons are rebuilt, so the countdown button gives
            // way to the next slot 1 button.
            if (!LocalplayerIsReady && localplayer.ReturnedFromPVPBattle)
            {
                HuntingGroundSelect.buttons.SetUpHuntingButtons(localplayer, selectedHeroID);
            }

            PVP_Ladder_localresults.UpdatePVPLocalResultsLadder(DeltaTime);
            ButtonResult btnresult = ButtonResult.None;
            bool buttonPressed = HuntingGroundSelect.UpdateNewRoundSelectScreen(DeltaTime, MultiTouchTapArray, scrollingbackgroundformenu, out btnresult, localplayer,
                  selectedHeroID, new Vector2(lateralLerperToRewards.Value - 1024, 0));
            if (buttonPressed)
            {
                if (btnresult == ButtonResult.GoBack)
                {

                    GoBack(screenfade, Game1Instance, localplayer, worldmap, partyportraits);
                    MusicManager.playsong(SongTitle.BocBoc, ref MusicMngr, false);
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                }

                if (btnresult == ButtonResult.StartHuntingGroundsMode)
                {                    
                    Game1.PVP_Active = true;
                    screenfade.BeginFade(true);
                    // The records viewer is only queued here; it starts once the fade begun above
                    // reaches black.
                    NextHuntingGroundsMode = HuntingGroundsMode.BattleRecordsViewerPreBattleSetUp;
                    Game1.nextgamestate = GameState.HuntingGrounds;
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                }

                if (btnresult == ButtonResult.GoToTrophyRewards)
                {
                    TreeManagerActive_NotLeaderboards = true;
                    lateralLerperToRewards.SetLerp(false, 0, 0, 5);
                    // A new tree manager is built from the current localplayer each time the
                    // rewards panel opens.
                    treemanager = new UpgradeTreeManager(localplayer);
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                }
                if (btnresult == ButtonResult.GoToLeaderboards)
                {
                    // Leaderboards reuse the existing leaderboardviewmanager instead of building a
                    // new one.
                    TreeManagerActive_NotLeaderboards = false;
                    lateralLerperToRewards.SetLerp(false, 0, 0, 5);
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                }
            }


        }
    }
}
