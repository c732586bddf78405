/*
 * Runs the result screen shown after a multiplayer battle, first as a results page and then, if
 * the player earned a new leaderboard rank, as that rank display. One float lerp slides whichever
 * page is showing, and the update turns taps and lerp thresholds into page changes and finally
 * into a true return that tells the caller to go back. The draw picks its messages from static
 * battle state, such as revenge, win or loss, criticals and insurance dog counts.
 * SetUpMultiPlayerWinResultsScreen must run before the first update or draw, because it creates
 * the lerper, button, dog and leaderboard objects.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using PrilaTro.PVP_Mode;
using PrilaTro.PVP_Criticals;

namespace PrilaTro
{
    class MultiPlayerWinResultsScreen
    {       

        bool TrophyDiceWon;

        /// <summary>
        /// Its Value is added to the Y of every drawn row and is passed to the leaderboard, so one
        /// number slides the whole screen.
        /// </summary>
        LerpHandler_Float lerper;

        float ScreenTimer;

        /// <summary>
        /// Once true, update stops reading taps and only waits for the lerp to pass its threshold.
        /// </summary>
        bool Exiting;


        /// <summary>
        /// Its NewRank decides whether a leaderboard page follows the results.
        /// </summary>
        DisplayNewLeaderboardRank leaderboardrank;

        /// <summary>
        /// Its hit test and its drawing both use this object's stored location.
        /// </summary>
        GameObject FaceBookButton;


        /// <summary>
        /// Flips to false on the first tap, which is input state, while
        /// DrawingResults_NotLeaderBoard flips only after the results have slid away, so the
        /// results keep drawing during their exit.
        /// </summary>
        bool ShowingResults_NotLeaderBoard;

        bool DrawingResults_NotLeaderBoard;


        /// <summary>
        /// Drawn at a fixed spot without the lerp offset, so it does not slide with the text.
        /// </summary>
        GameObject InsuranceDog;

        /// <summary>
        /// Static, so its value is shared beyond this instance; reset in setup and set only while
        /// the dog is being drawn.
        /// </summary>
        internal static bool InsuranceDogActive;
        public MultiPlayerWinResultsScreen()
        {
        }
        /// <summary>
        /// Resets all page state so a reused instance starts again on the results page.
        /// </summary>
        public void SetUpMultiPlayerWinResultsScreen()
        {


            InsuranceDogActive = false;

            InsuranceDog = new GameObject();
            InsuranceDog.scale = Game1.PixelScale;


            InsuranceDog.vLocation = new Vector2(700, 700);
            InsuranceDog.DrawRect = CharacterRectangles.TheInsuranceDog;
            InsuranceDog.SetDrawOriginToCentre();
            // The origin is centred horizontally and then moved to the bottom edge, so (700, 700)
            // is where the dog's feet sit.
            InsuranceDog.DrawOrigin.Y = InsuranceDog.DrawRect.Height;


            lerper = new LerpHandler_Float();

            Exiting = false;

            // Same call is used again when the leaderboard page takes over.
            lerper.SetLerp(true, 0, -700, 1);

            FaceBookButton = new GameObject();

            // A 9x9 source rect at scale 4 draws as a 36-pixel square centred on its location.
            FaceBookButton.DrawRect = new Rectangle(398, 38, 9, 9);

            FaceBookButton.scale = 4;
            FaceBookButton.SetDrawOriginToCentre();

            FaceBookButton.vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 520);


            leaderboardrank = new DisplayNewLeaderboardRank();


            ShowingResults_NotLeaderBoard = true;

            DrawingResults_NotLeaderBoard = true;
        }
        /// <summary>
        /// Returns true on the frame the exit slide has gone far enough; until then it moves from
        /// the results page to the leaderboard and to exiting, driven by taps and lerp values.
        /// </summary>
        public bool UpdateMultiPlayerWinResultsScreen(float DeltaTime, Vector2[] MultiTouchTapArray)
        {

            bool ReturnToMainScreen = false;



            ScreenTimer += DeltaTime;

            // Advanced before any branch so the thresholds below read this frame's value.
            lerper.UpdateLerpHandler(DeltaTime);

            if (Exiting == false)
            {





                if (ShowingResults_NotLeaderBoard)
                {

                    // A negative X in the first slot means no tap this frame.
                    if (MultiTouchTapArray[0].X >= 0)
                    {



                        bool FacebookBUttonPressed = false;

                        // A tap at X exactly 0 counts as a tap but skips the hit test, so it is
                        // treated as not pressing the button.
                        if (MultiTouchTapArray[0].X > 0)
                        {
                            // Tests against the stored location, without the lerp offset that the
                            // draw adds.
                            FacebookBUttonPressed = MathStuff.CheckPointCollision(true, FaceBookButton.vLocation, FaceBookButton.scale, FaceBookButton.DrawRect.Width, FaceBookButton.DrawRect.Height, MultiTouchTapArray[0]);


                        }




                        // A tap on the button leaves the page unchanged in this method; any other
                        // tap ends the results page.
                        if (FacebookBUttonPressed == false)
                        {

                            ShowingResults_NotLeaderBoard = false;


                            // With a NewRank of -1 there is no leaderboard page: the screen goes
                            // straight to exiting and never swaps its drawing.
                            if (leaderboardrank.NewRank == -1)
                            {
                                Exiting = true;
                            }



                            // Starts the slide-out; the branch below waits for both Value and
                            // TargetValue to pass 1000 before swapping pages.
                            lerper.SetLerp(false, 1050, 0, 0.5f);




                        }
                    }



                }
                else
                {

                    // TargetValue is checked as well so the swap waits for the slide-out started
                    // above, not some other lerp.
                    if (lerper.Value > 1000 && lerper.TargetValue > 1000)
                    {

                        if (DrawingResults_NotLeaderBoard)
                        {
                            // Restarting with the setup call brings the leaderboard in the same
                            // way the results came in, and clearing the flag makes this happen
                            // once.
                            lerper.SetLerp(true, 0, -700, 1);
                            DrawingResults_NotLeaderBoard = false;
                        }
                    }


                    // Called every frame of this phase, even before the swap, and given the
                    // current lerp value; its true result starts the exit.
                    Exiting = leaderboardrank.UpdateDisplayLeaderBoardResults(MultiTouchTapArray, lerper.Value);

                    if(Exiting)
                    {
                        lerper.SetLerp(false, 1050, 0, 0.5f);

                    }
                }



            }
            else
            {


                // After a loss the screen waits until Value passes 1000; after a win it returns
                // earlier, once Value passes 1050 - 530 = 520.
                if (Game1.LevelFailed)
                {
                    if (lerper.Value > 1000)
                    {

                        ReturnToMainScreen = true;
                    }

                }
                else
                {
                    if (lerper.Value > 1050 - 530)
                    {

                        ReturnToMainScreen = true;
                    }
                }
            }


            return ReturnToMainScreen;
        }
        /// <summary>
        /// Draws either the leaderboard page or one results layout chosen by revenge, loss and
        /// criticals, with rows stacked at fixed Y values (200 to 420) plus the lerp value.
        /// </summary>
        public void DrawMultiPlayerWinResultsScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {



            if (DrawingResults_NotLeaderBoard == false)
            {


                // The leaderboard gets the lerp value as its offset and does its own layout.
                leaderboardrank.DrawLeaderBoardResults(pointspritebatch, GameFont, new Vector2(0, lerper.Value), SpriteSheet);

            }
            else
            {




                // Revenge battles get their own layouts for win and loss; the branches below
                // handle ordinary battles.
                if (PVPBattleRecord_Manager.ThisIsARevengeBattle)
                {

                    if (Game1.LevelFailed == false)
                    {


                        // A revenge counter of 3 or more shows the multi-revenge heading with the
                        // chain count; otherwise the single revenge heading.
                        if (PVPBattleRecord_Manager.RevengeCounter > 2)
                        {
                            TextFunctions.DrawJustifiedText(AllGameText.PVPResultScreen_MultiRevengeComplete, 7, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 200 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);


                            TextFunctions.DrawJustifiedText(string.Empty + PVPBattleRecord_Manager.RevengeCounter + AllGameText.PVPResultScreen_VengeanceChain, 7, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 250 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);

                        }
                        else
                        {

                            TextFunctions.DrawJustifiedText(AllGameText.PVPResultScreen_RevengeComplete, 7, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 200 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);

                        }


                        TextFunctions.DrawJustifiedText(PVP_GameManager.OpponentDisplayName + AllGameText.PVPResultScreen_Defeated, 7, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 260 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);

                     


                        // Reaching the critical target decides whether the dice are shown as fully
                        // retrieved or only partly received.
                        if (PVP_Critical_Manager.CritcalsEarned >= PVP_Critical_Manager.CriticalTarget)
                        {

                            // The full-retrieval message needs both insurance dog values at zero;
                            // any nonzero value leads to the insurance dog branch.
                            if (PVP_GameManager.InsuranceDogDiceCountForRevengeBattle == 0 && PVP_GameManager.InsuranceDogBlockedDueToHigherDiceValue == 0)
                            {

                                string DiceText = " " + PVP_GameManager.OponentVulnerableDice;
                                TextFunctions.DrawJustifiedText(AllGameText.PVPResultScreen_All + DiceText + AllGameText.PVPResultScreen_DiceRetrievedOpponent, 3, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 320 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);


                                if (PVP_GameManager.NumberOfExtraDiceEarnedFromRevenge_ValueForDrawingOnly > 0)
                                {

                                    TextFunctions.DrawJustifiedText(AllGameText.PVPResultScreen_DiceTaken + PVP_GameManager.NumberOfExtraDiceEarnedFromRevenge_ValueForDrawingOnly, 3, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 350 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);




                                                            // Shows the opponent's vulnerable dice plus the
                                                            // bonus stake, e.g. 3 + 2 shows 5.
                                                            TextFunctions.DrawJustifiedText(AllGameText.PVPResultScreen_NewTrophyDice+ ( PVP_GameManager.OponentVulnerableDice+ PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow), 3, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 380 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);

                                }


                            }
                            else
                            {


                                // A nonzero blocked value with no insurance dog dice shows the
                                // no-dice message; any other mix shows the additional dice count.
                                if (PVP_GameManager.InsuranceDogBlockedDueToHigherDiceValue != 0 && PVP_GameManager.InsuranceDogDiceCountForRevengeBattle == 0)
                                {
                                    TextFunctions.DrawJustifiedText(AllGameText.PVPResultScreen_Only+PVP_GameManager.OponentVulnerableDice+ AllGameText.PVPResultScreen_DiceRetrievedOpponent, 3, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 320 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);

                                    TextFunctions.DrawJustifiedText(AllGameText.PVPResultScreen_LostTrophyDice, 3, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 350 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);

                                    TextFunctions.DrawJustifiedText(TransitionalText.IndurenceDogNoDice, 3, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 380 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);


                                }
                                else
                                {


                               
                            
                            
                                TextFunctions.DrawJustifiedText(AllGameText.PVPResultScreen_Only  + PVP_GameManager.OponentVulnerableDice + AllGameText.PVPResultScreen_DiceRetrievedOpponent, 3, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 320 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);

                                TextFunctions.DrawJustifiedText(AllGameText.PVPResultScreen_LostTrophyDice, 3, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 350 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);
                                TextFunctions.DrawJustifiedText(AllGameText.PVPResultScreen_Additional+ PVP_GameManager.InsuranceDogDiceCountForRevengeBattle+ AllGameText.PVPResultScreen_InsuranceDog, 3, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 380 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);

                                }


                                // The dog is drawn and the static flag set on every frame this
                                // branch runs, for either insurance dog message.
                                InsuranceDog.Draw(pointspritebatch, SpriteSheet);

                                InsuranceDogActive = true;
                            }
                        }
                        else
                        {

                            // Criticals below target: only the vulnerable dice count is shown as
                            // received, with the crate and max trophy hints.
                            TextFunctions.DrawJustifiedText(AllGameText.PVPResultScreen_Only+ PVP_GameManager.OponentVulnerableDice + AllGameText.PVPResultScreen_DiceReceived, 3, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 320 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);

                            TextFunctions.DrawJustifiedText(AllGameText.PVPResultScreen_BreakEnemyCrates, 3, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 350 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);

                            TextFunctions.DrawJustifiedText(AllGameText.PVPResultScreen_MaxTrophyDice, 3, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 380 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);

                        }

                    }
                    else
                    {

                        TextFunctions.DrawJustifiedText(AllGameText.PVPResultScreen_RevengeLost, 7, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 200 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);

               


                        // A lost revenge battle shows how many trophy dice the local player now
                        // has permanently lost.
                        TextFunctions.DrawJustifiedText(string.Empty + PVPBattleRecord_Manager.NumberOfTrophyDiceLocalPlayerThinksAreStolen + AllGameText.PVPResultScreen_PermanentlyLost, 3, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 320 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);


                    }



                }
                else if (Game1.LevelFailed)
                {

                    // Ordinary loss: the dice-lost row appears only when the player had vulnerable
                    // dice above zero.
                    TextFunctions.DrawJustifiedText(PVP_GameManager.OpponentDisplayName + AllGameText.PVPResultScreen_DefeatedYou, 7, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 230 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);



                    TextFunctions.DrawJustifiedText(AllGameText.PVPResultScreen_VictoryChain + Player.ConsecutivePVPWins, 3, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 290 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);


                    if (PVP_GameManager.PlayerVulnerableDice > 0)
                    {
                        TextFunctions.DrawJustifiedText(string.Empty+PVP_GameManager.PlayerVulnerableDice+AllGameText.PVPResultScreen_DiceLost, 3, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 320 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);
                    }

                }
                else if (PVP_Critical_Manager.CritcalsEarned < PVP_Critical_Manager.CriticalTarget || PVP_GameManager.OponentVulnerableDice+PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow <= 1)
                {
                    // Ordinary win where criticals fell short or the stake is 1 or less, e.g. 1
                    // vulnerable + 0 bonus, shows the plain victory rows.
                    TextFunctions.DrawJustifiedText(PVP_GameManager.OpponentDisplayName + AllGameText.PVPResultScreen_DefeatedExclaimation, 7, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 230 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);



                    TextFunctions.DrawJustifiedText(AllGameText.PVPResultScreen_VictoryChain + Player.ConsecutivePVPWins, 3, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 290 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);


                 

                    TextFunctions.DrawJustifiedText(AllGameText.PVPResultScreen_DiceEarned, 3, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 320 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);
                }
                else
                {
                    // Ordinary win with criticals met and a stake above 1; the bonus stake picks
                    // between the protected and seek-revenge messages.
                    TextFunctions.DrawJustifiedText(AllGameText.PVPResultScreen_EffectiveVictory, 7, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 200 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);

                    TextFunctions.DrawJustifiedText(PVP_GameManager.OpponentDisplayName, 5, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 250 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);

                    TextFunctions.DrawJustifiedText(AllGameText.PVPResultScreen_VictoryChain + Player.ConsecutivePVPWins, 3, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 350 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);




                    if (PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow > 0)
                    {
                        TextFunctions.DrawJustifiedText(AllGameText.PVP_OpponentProtected, 5, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 290 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);


                        // With no vulnerable dice only the bonus count is shown, e.g. 0 + 2 shows
                        // just 2.
                        if(PVP_GameManager.OponentVulnerableDice>0)
                        {
                            TextFunctions.DrawJustifiedText(string.Empty + PVP_GameManager.OponentVulnerableDice +" + "+ PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow + " Bonus Trophy Dice Earned", 3, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 385 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);

                        }
                        else
                        {
                            TextFunctions.DrawJustifiedText(string.Empty + PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow + " Bonus Trophy Dice Earned", 3, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 385 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);

                        }

                    }
                    else
                    {
                        TextFunctions.DrawJustifiedText(AllGameText.PVPResultScreen_SeekRevenge, 5, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 290 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);
                        // Without a bonus stake the row shows the vulnerable dice as stolen.
                        TextFunctions.DrawJustifiedText(string.Empty+PVP_GameManager.OponentVulnerableDice+ AllGameText.PVPResultScreen_DiceStolen, 3, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 385 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);
                    }
                }


                bool FaceBookButtonDrawn = false;


                if(FaceBookButtonDrawn == false )
                {

                    // The share message and button appear only after a win when the all-time win
                    // count is above 1.
                    if (Player.Stat_AllTime_MultiplayerGamesWon > 1 && !Game1.LevelFailed)
                    {
                        TextFunctions.DrawJustifiedText(AllGameText.PVPResultScreen_Won+ Player.Stat_AllTime_MultiplayerGamesWon+AllGameText.PVPResultScreen_LetWorldKnow, 3, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 420 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);




                        // The button is drawn at its stored location shifted by the lerp value, so
                        // it slides with the text.
                        FaceBookButton.Draw(pointspritebatch, SpriteSheet, FaceBookButton.vLocation + new Vector2(0, lerper.Value), 12, 0, true);


                    }
                }
            }


        }


    }


 
}
