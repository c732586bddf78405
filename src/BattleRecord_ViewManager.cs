/*
 * Runs the PvP battle-record screen. It shows a results table and a trophy dice display, turns a
 * table request for a random or selected opponent into a server wait, and reports when the battle
 * may start. SetUpBattleRecords must run before UpdateBattleRecords and DrawBattleRecords, because
 * it creates the table, trophy display, back button and overlay that both use. While waiting, the
 * update polls static flags on PVP_GameManager and PVP_NetworkEvents. After ten seconds of
 * waiting, an error overlay fades in and its back button can send the caller back.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using PrilaTro.PVP_Mode;

namespace PrilaTro
{
    class BattleRecord_ViewManager
    {
        /// <summary>
        /// Set once the wait passes ten seconds and stays set until SetUpBattleRecords clears it;
        /// it gates both the overlay update and the overlay drawing.
        /// </summary>
        bool ErrorActive;
        /// <summary>
        /// Alpha the overlay fades toward; update and draw compare fAlpha to it with exact float
        /// equality, so the button and message wait until the fade lands on this value.
        /// </summary>
        static float BlackSquareTargetAlpha = 0.7f;
        TableForBattleResults BattleResultsTable;
        /// <summary>
        /// Once set, nothing in this class clears it except SetUpBattleRecords, so later retrieve
        /// requests from the table are ignored.
        /// </summary>
        bool ServerIsLoading;
        bool RandomPlayerRatherThanSpecificHero;
        /// <summary>
        /// Advanced only in the waiting branch, so it measures time spent loading, not time on the
        /// screen.
        /// </summary>
        float ScreenTimer;
        TrophyDiceMiniDisplayForRemoteResultsTable PlayerTrophyProgress;
        CharacterSelect_OKButton_NonStatic backbutton;
        GameObject BlackSquare;

        /// <summary>
        /// Ensures SignInController.SetUpDataFromOpponentDataDice runs once per setup, even though
        /// StartBattle can be true on many frames.
        /// </summary>
        bool DataDiceSetUp;
        /// <summary>
        /// Resets all per-visit state; calling it again discards the previous table, button and
        /// overlay.
        /// </summary>
        public void SetUpBattleRecords(Player localplayer)
        {
            DataDiceSetUp = false;
            ScreenTimer = 0;
            PlayerTrophyProgress = new TrophyDiceMiniDisplayForRemoteResultsTable();
            BattleResultsTable = new TableForBattleResults();
            BattleResultsTable.SetUpNewTable(localplayer);
            ServerIsLoading = false;

            backbutton = new CharacterSelect_OKButton_NonStatic();
            // The button is placed at the centre of the reference resolution.
            backbutton.ActivateNewButton(localplayer, Game1.ReferenceScreenRes * 0.5f);
            backbutton.OKButton.SetButtonText(false, AllGameText.BattleViewManager_GoBack, string.Empty);
            backbutton.OKButton.DrawRect.Width = 150;
            // Styled as an error button; it is only updated once the error overlay is active and
            // fully faded in.
            backbutton.OKButton.SetToError();
            backbutton.OKButton.enabled = true;
            ErrorActive = false;

            BlackSquare = new GameObject();
            BlackSquare.SetAllColours(0, 0, 0);
            // The overlay's alpha moves toward BlackSquareTargetAlpha only through UpdateColours,
            // which runs only while the error is active.
            BlackSquare.SetAlpha(false, 0.4f, 0.0f, BlackSquareTargetAlpha);
            BlackSquare.DrawRect = Game1.WhitePixelRect;
            BlackSquare.SetDrawOriginToCentre();
        }

        public void UpdateBattleRecords(float DeltaTime, Vector2[] MultiTouchTapArray, out bool StartBattle, Hero hero, Player localplayer, out bool GoBackBecauseOfError, int SelectedLocalPlayerID)
        {
            // The out flags are cleared each call, so a true value from an earlier frame does not
            // persist.
            GoBackBecauseOfError = false;
            PlayerTrophyProgress.UpdateTrophyDiceMiniDisplayForRemoteResultsTable(DeltaTime);
            StartBattle = false;

            bool RetrieveNewRandomHero = false;
            bool RetrieveNewSelectedHero = false;

            // The table reports requests through two out flags that are read only when no wait is
            // in progress.
            BattleResultsTable.UpdateTable(DeltaTime, MultiTouchTapArray, out RetrieveNewRandomHero, out RetrieveNewSelectedHero, localplayer);

            // A request only switches into the waiting state; the completion checks start on the
            // next call.
            if (!ServerIsLoading)
            {
                if (RetrieveNewRandomHero)
                {
                    ServerIsLoading = true;
                    // The random-opponent request is sized by the hero's current XP level.
                    PVP_GameManager.RetrieveRandomEnemy(hero.battledata.CurrentXPLevel, localplayer,SelectedLocalPlayerID);
                }
                else if (RetrieveNewSelectedHero)
                {
                    // A selected-hero request makes no server call here; it only enters the
                    // waiting state.
                    ServerIsLoading = true;
                }

                if (ServerIsLoading)
                {
                    // Trophy dice flags are cleared when the wait begins, so results from an
                    // earlier download cannot satisfy the start checks below.
                    PVP_GameManager.WaitingForTrophyDiceDownload = false;
                    PVP_GameManager.TrophyDiceDownloaded = false;
                }
            }
            else
            {
                ScreenTimer += DeltaTime;
                // For example, at 0.016 seconds per frame the timer passes 10 after about 626
                // waiting frames.
                if (ScreenTimer > 10f)
                    ErrorActive = true;

                if (ErrorActive)
                {
                    BlackSquare.UpdateColours(DeltaTime);
                    // The back button responds only after the fade has reached its exact target
                    // alpha.
                    if (BlackSquare.fTargetAlpha == BlackSquareTargetAlpha)
                        GoBackBecauseOfError = backbutton.UpdateOKButton(MultiTouchTapArray, DeltaTime);
                }

                // Revenge battles wait on the specific-enemy flags; other battles wait on the
                // new-hero flags and also on the opponent data dice network flag.
                if (PVPBattleRecord_Manager.ThisIsARevengeBattle)
                {
                    if (!PVP_GameManager.RecievingSpecificEnemyFromServer && PVP_GameManager.SpecificEnemyFromServerHasBeenSet && !PVP_GameManager.WaitingForTrophyDiceDownload && PVP_GameManager.TrophyDiceDownloaded && !PVP_GameManager.RetrieveingPrivateOpponentTrophyDiceCountFromServer && !PVP_GameManager.RetrieivingOpponentTrophyDiceFromServer)
                    {
                        StartBattle = true;
                    }
                }
                else
                {
                    if (PVP_GameManager.NewHeroHasBeenSet && !PVP_GameManager.RecievingHeroFromServer && !PVP_GameManager.WaitingForTrophyDiceDownload && PVP_GameManager.TrophyDiceDownloaded && !PVP_NetworkEvents.IsWaitingForOpponenentDataDice && !PVP_GameManager.RetrieveingPrivateOpponentTrophyDiceCountFromServer && !PVP_GameManager.RetrieivingOpponentTrophyDiceFromServer)
                    {
                        StartBattle = true;
                    }
                }

                // The first frame on which the start conditions hold prepares the opponent data.
                // Later frames skip this step.
                if (StartBattle && !DataDiceSetUp)
                {
                    DataDiceSetUp = true;
                    SignInController.SetUpDataFromOpponentDataDice();
                }
            }                  
        }

        public void DrawBattleRecords(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {         
            // Draw order puts the table first, then the trophy display, then the error overlay on
            // top.
            BattleResultsTable.DrawNewTable(pointspritebatch, SpriteSheet, GameFont,Vector2.Zero);
            PlayerTrophyProgress.DrawTrophyDiceMiniDisplayForRemoteResultsTable(pointspritebatch, GameFont, SpriteSheet);

            if (ErrorActive)
            {
                // Two panels share a centre: a lighter 910 by 260 panel behind a darker 900 by 250
                // one. The 10-pixel difference forms a frame.
                BlackSquare.Draw(pointspritebatch, SpriteSheet, new Vector2(512, Game1.ReferenceScreenRes.Y * 0.4f), new Vector2(900 + 10, 250 + 10), 0, true, Game1.WhitePixelRect, BlackSquare.fAlpha, new Color(0.6f, 0.2f, 0.2f));
                BlackSquare.Draw(pointspritebatch, SpriteSheet, new Vector2(512, Game1.ReferenceScreenRes.Y * 0.4f), new Vector2(900, 250), 0, true, Game1.WhitePixelRect, BlackSquare.fAlpha, new Color(0.4f, 0.2f, 0.2f));
                // The message shows only at full target alpha, matching when the button starts
                // responding.
                if (BlackSquare.fAlpha == BlackSquareTargetAlpha)
                {
                    TextFunctions.DrawJustifiedText(AllGameText.BattleViewManager_TakingLonger, 4, new Vector2(512, 250), Color.Goldenrod, 1, GameFont, pointspritebatch, true, true);
                    TextFunctions.DrawJustifiedText(AllGameText.BattleViewManager_PressButton, 4, new Vector2(512, 300), Color.Goldenrod, 1, GameFont, pointspritebatch, true, true);
                }
                // The button is drawn as soon as the error is active, including during the fade,
                // though it only responds afterwards.
                backbutton.DrawOKButton(pointspritebatch, SpriteSheet, GameFont, Vector2.Zero);
            }
         }
    }  
}
