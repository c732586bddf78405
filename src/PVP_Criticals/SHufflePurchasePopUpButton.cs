/*
 * Runs a modal popup that offers to shuffle locks in exchange for uncut dice. SetUpShufflePopUp
 * resets the flags and builds the overlay, buttons, mini status bar and dice graphic. Each update
 * handles cancel, purchase or a detour to the in-app purchase overlay. A successful purchase
 * spends the dice and sets PVP_Critical_Manager.WaitingToPerformShuffle. When the overlay finishes
 * leaving, originalgameroundstate is restored; other code must set that state before opening the
 * popup.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro.PVP_Criticals
{
    class SHufflePurchasePopUpButton
    {
        BasicInGameOverlay overlaybasics;
        BasicOverLayButtons shufllebuttons;
        MenuStatusBar_MiniStatusBar ministatusbar;
        UncutDice uncutdice;

        bool Exiting;
        /// <summary>
        /// This is static so other code can close the popup without a reference to it. It is
        /// cleared on setup and after it is consumed.
        /// </summary>
        static internal bool CanncelScreenFromCancelledIAP = false;
        /// <summary>
        /// Static and set outside this class; it is restored only when the popup exits normally.
        /// </summary>
        static internal GameRoundState originalgameroundstate;
        public bool Active = false;
        bool WaitingForIAPToEnd;
        public SHufflePurchasePopUpButton()
        {
            Active = false;
            WaitingForIAPToEnd = false;
        }

        public void SetUpShufflePopUp(Player localplayer)
        {
            CanncelScreenFromCancelledIAP = false;
            WaitingForIAPToEnd = false;
            Exiting = false;

            Active = true;
            overlaybasics = new BasicInGameOverlay();
            overlaybasics.ActivateInGameOverlay();
            DoSHuffleButtons(localplayer);
            ministatusbar = new MenuStatusBar_MiniStatusBar();
            ministatusbar.SetUpNewMiniStatusBar(true, false, false);

            uncutdice = new UncutDice();
            uncutdice.SetUpUncutDice();
            uncutdice.scale = 5 * Game1.ScreenRationReductionMultiplier.Y;
            uncutdice.vLocation = new Vector2(512, 360);
        }

        void DoSHuffleButtons(Player localplayer)
        {
            // The second argument records whether the player could afford the shuffle when the
            // buttons were built. The buttons are rebuilt after a purchase overlay closes, so a
            // new balance is picked up.
            shufllebuttons = new BasicOverLayButtons(localplayer,Player.UncutDiceCount >= GameBalancing_ItemCosts.PVP_ShuffleCostInUncutDice);
        }

        public void UpdateShufflePopUp(Vector2[] MultiTouchTapARray, float DeltaTime, Player localplayer, SpriteFont GameFont)
        {
            if (Active == true)
            {

                // Its result is used only after Exit, as the signal to hand control back to the
                // stored round state.
                bool StartedExitting = overlaybasics.UpdateIngameOverlay(DeltaTime);
                ministatusbar.UpdateMenuStatusBar(DeltaTime);
                uncutdice.UpdateUncutDice(DeltaTime);
                bool okirls;
				bool Advert;
                // The buttons are offset by the overlay's vertical slide so they move with it.
                shufllebuttons.UpdateButtons(MultiTouchTapARray, DeltaTime, out okirls, out Advert,new Vector2(0,overlaybasics.VerticalLerper.Value));
				
                // Cancel, or a cancelled purchase elsewhere, starts the exit. Exiting then blocks
                // the purchase handling below on this frame and all later ones.
                if (okirls || CanncelScreenFromCancelledIAP)
                {
                    Exit();
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                    if(CanncelScreenFromCancelledIAP)
                        CanncelScreenFromCancelledIAP = false;
                }
                if (Exiting == false)
                {
                    // The balance is checked again here. If AttemptToUseUncutDice fails, the popup
                    // still exits without a shuffle, and the economy metric is recorded only on
                    // success.
                    if (Advert && (Player.UncutDiceCount >= GameBalancing_ItemCosts.PVP_ShuffleCostInUncutDice))
                    {
                        if (UncutDice.AttemptToUseUncutDice(GameBalancing_ItemCosts.PVP_ShuffleCostInUncutDice) == true)
                        {
                            PVP_Critical_Manager.WaitingToPerformShuffle = true;
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                            PrilaTro.Metrics.economy_transactions.SetEconomyTransaction(PrilaTro.Metrics.economytransaction_type.spend_shufflelocks,LootType.UncutDice,GameBalancing_ItemCosts.PVP_ShuffleCostInUncutDice, localplayer);
                        }
                        Exit();
                    }
                    else if (Advert)
                    {
                        // Without enough dice, the purchase overlay opens and this popup slides
                        // off-screen but stays active, waiting for that overlay to close.
                        Game1.iapoverlay.ActivateIAP(localplayer, false, GameFont);
                        overlaybasics.VerticalLerper.SetLerp(false, overlaybasics.OffScreenLocation, 0, 3);
                        WaitingForIAPToEnd = true;

                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                    }
                    // Once the purchase overlay closes, the whole popup is rebuilt. Its alpha is
                    // then snapped to the target so it does not fade in again.
                    if (WaitingForIAPToEnd && (IAP_OverLayController.IAPViewerActive == false))
                    {
                        SetUpShufflePopUp(localplayer);
                        overlaybasics.Alphalerper.Value = overlaybasics.Alphalerper.TargetValue; ;

                        WaitingForIAPToEnd = false;
                    }
                }


                else
                {
                    // Round state is restored only once the overlay reports that its exit has
                    // begun.
                    if (StartedExitting)
                    {
                        Game1.gameroundstate = originalgameroundstate;
                        Active = false;
                    }
                }
            }
        }

        void Exit()
        {
            overlaybasics.DeactivateinGameOverlay();
            Exiting = true;
            ministatusbar.LerpOffScreen();
        }

        public void DrawShufflePopUp(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HudSheet, Player localplayer)
        {
            if (Active == true)
            {
                overlaybasics.DrawInGameOverLay(pointspritebatch, SpriteSheet);
                shufllebuttons.DrawBasicOverlayButtons(pointspritebatch, SpriteSheet, new Vector2(0, overlaybasics.VerticalLerper.Value), GameFont);
                ministatusbar.DrawMiniStatusBar(pointspritebatch, HudSheet,SpriteSheet,GameFont,localplayer);


                TextFunctions.DrawJustifiedText(AllGameText.ShufflePurchase_ShuffleLocks, 7, new Vector2(512, 120 + overlaybasics.VerticalLerper.Value), Color.Goldenrod, 1, GameFont, pointspritebatch, true, true);

                TextFunctions.DrawJustifiedText(AllGameText.ShufflePurchase_Swap, 4, new Vector2(512, 180 + overlaybasics.VerticalLerper.Value), Color.Goldenrod, 1, GameFont, pointspritebatch, true, true);
                TextFunctions.DrawJustifiedText(AllGameText.ShufflePurchase_NewLock, 4, new Vector2(512, 230 + overlaybasics.VerticalLerper.Value), Color.Goldenrod, 1, GameFont, pointspritebatch, true, true);

                // The wording and colour depend on the current balance, which is read every frame.
                if (Player.UncutDiceCount >= GameBalancing_ItemCosts.PVP_ShuffleCostInUncutDice)
                {
                    TextFunctions.DrawJustifiedText(AllGameText.ShufflePurchase_ConfirmShuffle + GameBalancing_ItemCosts.PVP_ShuffleCostInUncutDice + AllGameText.ShufflePurchase_UncutDice, 5, new Vector2(512, 500 + overlaybasics.VerticalLerper.Value), Color.Goldenrod, 1 * CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true);
                }
                else
                {
                    TextFunctions.DrawJustifiedText(AllGameText.ShufflePurchase_Requires + GameBalancing_ItemCosts.PVP_ShuffleCostInUncutDice + AllGameText.ShufflePurchase_UncutDice, 5, new Vector2(512, 500 + overlaybasics.VerticalLerper.Value), new Color(0.9f, 0.2f, 0.2f), 1 * CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true);
                }
                uncutdice.DrawUncutDice(pointspritebatch, new Vector2(0, overlaybasics.VerticalLerper.Value), SpriteSheet, false);

                // If the round state leaves both shuffle states, the popup hides itself without
                // restoring originalgameroundstate.
                if ((Game1.gameroundstate != GameRoundState.ActivateShuffle_PurchaseSetUp) && (Game1.gameroundstate != GameRoundState.ActivateShuffle_Purchase))
                {
                    Active = false;
                }
            }
        }
    }
}
