/*
 * Runs the screen where uncut dice are spent to freeze extra trophy dice. A tweak button picks how
 * many dice to freeze, capped by the balancing maximum and by the player's uncut dice.
 * BuyButtonManager shows either the freeze button or an in-app purchase button depending on
 * affordability. Pressing freeze opens an OverLayConfirm; on confirmation the cost is taken, the
 * frozen dice total is raised, saved and uploaded, and the screen asks to exit. Pressing the IAP
 * button slides the page down on VerticalLerperForIAP, opens the shared IAP overlay and, once that
 * closes, picks the button again.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Linq;

namespace PrilaTro.PVP_Mode.BuyMoreFrozenDice
{
    class FrozenPaymentController
    {

        TweakButton FreezCycleButton;
        UncutDice uncutdice;
        /// <summary>
        /// Count chosen on the cycle button after clamping; it drives both the displayed cost and
        /// the amount charged on confirmation.
        /// </summary>
        public int DiceToBuy;
        /// <summary>
        /// Can be zero or negative; the draw code then hides the purchase controls and shows how
        /// far above the limit the player already is.
        /// </summary>
        int MaxNumberOfDiceThatCanBeFrozen;
        BuyButtonManager buybuttonmanager;
        OverLayConfirm overlayforconfirmpurchase;
        /// <summary>
        /// Vertical shift applied to everything this controller draws. It is copied from
        /// VerticalLerperForIAP at the end of each update, so input checks in the next update see
        /// last frame's value.
        /// </summary>
        Vector2 OffsetForStuff;
        bool buybuttonActive;
        /// <summary>
        /// Set once a choice became unaffordable and DiceToBuy was cut down; cleared when a later
        /// affordable choice above zero is made.
        /// </summary>
        bool NotEnough;
        /// <summary>
        /// WaitingToStartIAP covers the slide down before the IAP overlay opens;
        /// IsWaitingForIAPToExit covers the time that overlay is open.
        /// </summary>
        bool WaitingToStartIAP ;
        bool IsWaitingForIAPToExit;
        /// <summary>
        /// Used as a downward page offset: below 10 the controls are live, above 2 exiting is
        /// blocked, and above 768 the IAP overlay opens.
        /// </summary>
        public LerpHandler_Float VerticalLerperForIAP;
        OKButton CancelButton;
        /// <summary>
        /// Latch that lets the exit request fire only once.
        /// </summary>
        bool ExitingBackToFrozenDice;
        bool ShowingConfirmOurchasOverLay ;
        /// <summary>
        /// The ForceExit flags are written by the overlay in one update and acted on in the else
        /// branch of a later update, since the two branches never run in the same call.
        /// </summary>
        bool ForceExitFromOverLayPurchase;
        bool ForceExitFromOverlayCancel;

        public FrozenPaymentController(Player localplayer)
        {
            ForceExitFromOverLayPurchase = false;
            ForceExitFromOverlayCancel = false;

            buybuttonmanager = new BuyButtonManager(localplayer);
            ExitingBackToFrozenDice = false;
            WaitingToStartIAP = false;
            VerticalLerperForIAP = new LerpHandler_Float();
      
            MaxNumberOfDiceThatCanBeFrozen = GameBalancing_PVPDiceVallidator.GetNumberOfExtraTrophyDiceThatCanBeFrozen();
            FreezCycleButton = new TweakButton(new Vector2(512, 450), new Vector2(670, 4));

            // DiceToBuy still holds the int default 0 here; it is assigned 0 explicitly further
            // down.
            FreezCycleButton.SetTitle(TransitionalText.FreezeButtons2 + " " + DiceToBuy);
            // Limits are set one above the maximum here. UpdateFrozenPaymentScreen recomputes the
            // upper limit each frame against the player's uncut dice and turns cycling off.
            FreezCycleButton.mMaxLimit = MaxNumberOfDiceThatCanBeFrozen + 1;
            FreezCycleButton.mMinLimit = 0;
            FreezCycleButton.mStepValue = 1;
            FreezCycleButton.mCurrentValue = 0;
            FreezCycleButton.SetCyclicflag(true);
            overlayforconfirmpurchase = new OverLayConfirm(localplayer);
            uncutdice = new UncutDice();
            uncutdice.SetUpUncutDice();
            uncutdice.vLocation = new Vector2(512, 600);
            DiceToBuy = 0;

            CancelButton = new OKButton();
            CancelButton.SetUpBackButton(localplayer, true, new Vector2(Game1.ReferenceScreenRes.X - 150, 700), false);
            CancelButton.BackButton.SetButtonText(false, AllGameText.Button_Cancel, string.Empty);
            CancelButton.BackButton.scale *= 0.75f;
            CancelButton.BackButton.DrawRect.Width = 45;
            // A player who may still freeze dice but owns no uncut dice sees the IAP button
            // straight away, without first touching the cycle button.
            if (MaxNumberOfDiceThatCanBeFrozen > 0)
            {
                 if (Player.UncutDiceCount == 0)
                {
                    FreezCycleButton.SetTitle("Not Enough Uncut Dice");
                        buybuttonmanager.ActivateIAPBuutton();
                }
            }
        }

        public bool UpdateFrozenPaymentScreen(float DeltaTime, Vector2[] _multiTouchTouchLocations, Player localplayer , Vector2[] MultiTouchTapArray, SpriteFont GameFont, Vector2 OffsetForBuyPage, PrilaTro.PVP_Mode.TrophyDiceProgressReveal.DiceGrid dicegrid, PrilaTro.PVP_Mode.TrophyDiceProgressReveal.RevealTextController textcontroller)
        {
            bool ReturnToFrozenDice = false;
            // While the confirm overlay is up it gets all input; nothing else on this screen
            // updates or accepts back presses.
            if (ShowingConfirmOurchasOverLay)
            {
                overlayforconfirmpurchase.UpdateOverLayConfirm(out ForceExitFromOverlayCancel, out ForceExitFromOverLayPurchase, DeltaTime , MultiTouchTapArray, localplayer);
                if (ForceExitFromOverlayCancel || ForceExitFromOverLayPurchase)
                {
                    ShowingConfirmOurchasOverLay = false;
                }
            }
            else
            {
                VerticalLerperForIAP.UpdateLerpHandler(DeltaTime);
                // Controls respond only when the page is within 10 of its resting place, so no
                // choice can change while the page slides for the IAP overlay.
                if (VerticalLerperForIAP.Value < 10)
                {

                    FreezCycleButton.SetCyclicflag(false);
                    // The cap is the smaller of the balancing maximum and the uncut dice count,
                    // each plus one. For example, a maximum of 5 with 3 uncut dice gives a limit
                    // of 4.
                    FreezCycleButton.mMaxLimit = Math.Min(MaxNumberOfDiceThatCanBeFrozen + 1, Player.UncutDiceCount + 1);
                    TweakButton.BUTTON_TYPE clickresult = FreezCycleButton.UpdateOption(DeltaTime, _multiTouchTouchLocations);


                    if (clickresult != TweakButton.BUTTON_TYPE.NONE)
                    {
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
                        // Stepping down to 0 hides both buy buttons. Stepping up to 1 shows the
                        // freeze button if one die's cost is affordable, otherwise the IAP button.
                        if (clickresult == TweakButton.BUTTON_TYPE.LEFT)
                        {
                            if ((int)(FreezCycleButton.mCurrentValue) == 0)
                            {
                                buybuttonmanager.LerpOffAll();
                            }

                        }
                        else if (clickresult == TweakButton.BUTTON_TYPE.RIGHT)
                        {
                            if ((int)(FreezCycleButton.mCurrentValue) == 1)
                            {
                                if (GameBalancing_PVPDiceVallidator.CostForFreezningADice <= Player.UncutDiceCount)
                                {
                                    buybuttonmanager.ActivateBuyFrozenDiceButton();
                                }
                                else
                                {
                                    buybuttonmanager.ActivateIAPBuutton();
                                }
                            }
                        }
                        DiceToBuy = (int)(FreezCycleButton.mCurrentValue);
                        if (DiceToBuy < 0)
                        {
                            DiceToBuy = 0;
                        }
                        if (DiceToBuy * GameBalancing_PVPDiceVallidator.CostForFreezningADice <= Player.UncutDiceCount)
                        {
                            FreezCycleButton.SetTitle(TransitionalText.FreezeButtons2 + " " + DiceToBuy);
                        }
                        // The clamp runs only while NotEnough is false. DiceToBuy becomes the most
                        // dice the uncut count covers by integer division (7 uncut at a cost of 3
                        // gives 2), the title shows that number in red and the IAP button appears.
                        // The tweak button's own value is left unchanged.
                        if ((DiceToBuy * GameBalancing_PVPDiceVallidator.CostForFreezningADice) > Player.UncutDiceCount && NotEnough == false)
                        {

                            DiceToBuy = Player.UncutDiceCount / GameBalancing_PVPDiceVallidator.CostForFreezningADice;
                            NotEnough = true;
                            FreezCycleButton.SetTitle("Max Affordable " + DiceToBuy);

                            ActivateNewBuyButton(localplayer);

                            FreezCycleButton.SetButtorColor(UIObject.BUTTON_COLOR.RED);
                        }
                        else if (DiceToBuy >= MaxNumberOfDiceThatCanBeFrozen)
                        {
                            DiceToBuy = MaxNumberOfDiceThatCanBeFrozen;
                            FreezCycleButton.SetTitle("Max!");
                        }
                        else if (NotEnough && DiceToBuy * GameBalancing_PVPDiceVallidator.CostForFreezningADice <= Player.UncutDiceCount && DiceToBuy > 0)
                        {
                            FreezCycleButton.SetTitle(TransitionalText.FreezeButtons2 + " " + DiceToBuy);
                            FreezCycleButton.SetButtorColor(UIObject.BUTTON_COLOR.BLUE);
                            NotEnough = false;
                            buybuttonmanager.ActivateBuyFrozenDiceButton();

                        }
                        // Checked last, so with no uncut dice this title and the IAP button
                        // override anything set above.
                        if (MaxNumberOfDiceThatCanBeFrozen > 0)
                        {

                            if (Player.UncutDiceCount == 0)
                            {
                                FreezCycleButton.SetTitle("Not Enough Uncut Dice");
                                buybuttonmanager.ActivateIAPBuutton();
                            }
                        }
                    }

                    uncutdice.UpdateUncutDice(DeltaTime);
                    bool Confirmbuttonpressed, buybuttonpressed;

                    // The first out value is the IAP button and the second the freeze button, so
                    // Confirmbuttonpressed here means the IAP button was pressed. The offset
                    // includes last frame's OffsetForStuff, so taps are taken only while the page
                    // is unshifted.
                    buybuttonmanager.UpdateBuyButtonManager(MultiTouchTapArray, DeltaTime, out Confirmbuttonpressed, out buybuttonpressed, OffsetForBuyPage + OffsetForStuff);
                    if (Confirmbuttonpressed)
                    {
                        Shop_Purchase_CancelButtons.blockBackButton = false;
                        // The page then slides from 0 toward 1024; the IAP overlay opens once it
                        // passes 768.
                        WaitingToStartIAP = true;
               
                        VerticalLerperForIAP.SetLerp(true, 1024, 0, 3);
                    } else if (buybuttonpressed)
                    {
                        Shop_Purchase_CancelButtons.blockBackButton = false;
                        ShowingConfirmOurchasOverLay = true;
                        // A new overlay each time restarts its fade and slide-in animations.
                        overlayforconfirmpurchase = new OverLayConfirm(localplayer);
                    }
                }

                if (WaitingToStartIAP)
                {
                    // This check sits outside the control block because by now the page offset is
                    // above 10.
                    if (VerticalLerperForIAP.Value > 768)
                    {
                        Game1.iapoverlay.ActivateIAP(localplayer, false, GameFont);
                        WaitingToStartIAP = false;
                        IsWaitingForIAPToExit = true;
                        // Both buy buttons are sent away while the IAP viewer is open.
                        buybuttonmanager.LerpOffAll();
                    }
                }

                if (IsWaitingForIAPToExit)
                {
                    if (IAP_OverLayController.IAPViewerActive == false)
                    {
                        IsWaitingForIAPToExit = false;
                        // Setting both ends to 0 returns the page to its resting position.
                        VerticalLerperForIAP.SetLerp(false, 0, 0, 3);
                        // The choice is checked again because the IAP viewer may have changed the
                        // uncut dice count. The freeze button shows if the chosen count is now
                        // affordable and above zero. The IAP button shows if the count is still
                        // unaffordable, or if the player has no uncut dice and is below the
                        // maximum. With a choice of zero and some uncut dice, both stay hidden.
                        if (GameBalancing_PVPDiceVallidator.CostForFreezningADice * DiceToBuy <= Player.UncutDiceCount && DiceToBuy > 0)
                        {
                            buybuttonmanager.ActivateBuyFrozenDiceButton();
                        } else if (GameBalancing_PVPDiceVallidator.CostForFreezningADice * DiceToBuy > Player.UncutDiceCount || (Player.UncutDiceCount==0 && DiceToBuy < MaxNumberOfDiceThatCanBeFrozen))
                        {
                            buybuttonmanager.ActivateIAPBuutton();   
                        }
                    }
                }

                bool BackButtonPressed = CancelButton.UpdateBackButton(MultiTouchTapArray, DeltaTime);

                // The hardware back button counts as Cancel only while the cancel button itself
                // can be clicked.
                if (localplayer.playerinput.BackbuttonPressed)
                {

                    if (CancelButton != null)
                    {
                        if (CancelButton.BackButton.CanClick)
                        {
                            BackButtonPressed = true;
                        }
                    }
                }
                if (ForceExitFromOverlayCancel)
                {
                    ForceExitFromOverlayCancel = false;
                }
                // A confirmed purchase always requests exit. The charge and its follow-up happen
                // only if AttemptToUseUncutDice succeeds, and the flag is cleared only in that
                // case.
                if (ForceExitFromOverLayPurchase)
                {
                    BackButtonPressed = true;

                    if (UncutDice.AttemptToUseUncutDice(DiceToBuy * GameBalancing_PVPDiceVallidator.CostForFreezningADice))
                    {

                        PVP_GameManager.PlayerNewFrozenDice += DiceToBuy;

                        // The new frozen count is prepared for upload and written to the network
                        // under the signed-in player's ID, then saved locally when auto-save is
                        // on.
                        GameBalancing_PVPDiceVallidator.SetUpPlayerDiceDataForUploadAfterBattle();
                        PVP_NetworkEvents.WriteMultiPlayerDiceStruct(SignInController.mInstance.GetPlayerID(), SignInController.PlayerDiceData);

                        if (Game1.g_autoSave)
                        {
                            SaveLoad.SaveScores(localplayer, 0);
                        }
                        ForceExitFromOverLayPurchase = false;
                        // The purchased count is passed to the reveal text controller, and the
                        // dice grid starts its defrost for the same count.
                        textcontroller.AddFrozenDiceFromPurchase(DiceToBuy);
                        dicegrid.StartDefrostFromPurchaseNewFrozenDice(DiceToBuy);

                        PrilaTro.Metrics.economy_transactions.SetEconomyTransaction(PrilaTro.Metrics.economytransaction_type.HardCurrency_FreezeExtraDice, LootType.UncutDice, DiceToBuy * GameBalancing_PVPDiceVallidator.CostForFreezningADice, localplayer);
                    }

                }
                // Exit is refused while the IAP flow is pending or while the page is still more
                // than 2 below rest.
                if (IsWaitingForIAPToExit || WaitingToStartIAP || VerticalLerperForIAP.Value > 2)
                {
                    BackButtonPressed = false;
                }
                // ExitingBackToFrozenDice latches, so true is returned on one frame only.
                if (BackButtonPressed && ExitingBackToFrozenDice == false)
                {
                    ReturnToFrozenDice = true;
                    ExitingBackToFrozenDice = true;
                }
                // Stored after all input handling, so this frame's buttons used last frame's
                // offset while drawing uses this one.
                OffsetForStuff = new Vector2(0, VerticalLerperForIAP.Value);
            }

            return ReturnToFrozenDice;
        }

        /// <summary>
        /// Only shows the IAP button; the player argument is not used.
        /// </summary>
        private void ActivateNewBuyButton(Player localplayer)
        {
            buybuttonmanager.ActivateIAPBuutton();
        }

        public void DrawFrozenPaymentController(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 OffsetForBuyPage)
        {
            TextFunctions.DrawTextWithDropShadow("Current Frozen Dice: "+PVP_GameManager.PlayerNewFrozenDice, 4, new Vector2(20, 25) + OffsetForBuyPage + OffsetForStuff, Color.White, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes);
            // A zero or negative maximum means no more dice may be frozen; the purchase controls
            // are drawn only when it is positive.
            if (MaxNumberOfDiceThatCanBeFrozen > 0)
            {
                TextFunctions.DrawTextWithDropShadow("Add " + MaxNumberOfDiceThatCanBeFrozen + " More To reach 90% Maximum", 4, new Vector2(20, 65) + OffsetForBuyPage + OffsetForStuff, Color.White, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes);

            }
            else
            {
                TextFunctions.DrawTextWithDropShadow("Dice already frozen above 90% Maximum", 4, new Vector2(20, 65) + OffsetForBuyPage + OffsetForStuff, Color.White, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes);
            }
            if (MaxNumberOfDiceThatCanBeFrozen > 0)
            {
                FreezCycleButton.DrawTweakButton(pointspritebatch, SpriteSheet, GameFont, OffsetForBuyPage + OffsetForStuff);
                TextFunctions.DrawJustifiedText(TransitionalText.FreezeButtonCost + GameBalancing_PVPDiceVallidator.CostForFreezningADice, 3, new Vector2(512, 515) + OffsetForBuyPage + OffsetForStuff, Color.White, 1, GameFont, pointspritebatch, true, true);
                uncutdice.DrawUncutDice(pointspritebatch, OffsetForBuyPage + OffsetForStuff, SpriteSheet, false);
                // The total cost is the chosen count times the per-die cost, e.g. 3 dice at 2 each
                // shows COST x6.
                TextFunctions.DrawTextWithDropShadow("COST x" + (DiceToBuy * GameBalancing_PVPDiceVallidator.CostForFreezningADice), 6, new Vector2(452, 580) + OffsetForBuyPage + OffsetForStuff, Color.White, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes);
                // Set after the icon is drawn, so the constructor's x of 512 applies to the first
                // draw and 400 to every later one.
                uncutdice.vLocation = new Vector2(400, 600);
                buybuttonmanager.DrawBuyButtonManager(pointspritebatch, SpriteSheet, GameFont, OffsetForBuyPage + OffsetForStuff);
            }
            else
            {
                // Alpha for the warning lines is half the flashing red component plus 0.5, so a
                // component of 1 gives full opacity and 0 gives half.
                float flash = CharacterSelect.FastFlashingLessExtreme.fRed / 2 + 0.5f;
                if (MaxNumberOfDiceThatCanBeFrozen == 0)
                {
                    TextFunctions.DrawJustifiedText("Already at 90% Maximum" , 3, new Vector2(512, 515) + OffsetForBuyPage + OffsetForStuff, Color.Goldenrod, flash, GameFont, pointspritebatch, true, true);
                } else
                {
                    // Negating the negative maximum shows the excess as a positive count; -3 reads
                    // as 3 frozen dice.
                    TextFunctions.DrawJustifiedText("Already " +  -MaxNumberOfDiceThatCanBeFrozen + " frozen dice Above 90% Maximum", 3, new Vector2(512, 515) + OffsetForBuyPage + OffsetForStuff, Color.Goldenrod, flash, GameFont, pointspritebatch, true, true);
                }

                TextFunctions.DrawJustifiedText("Find More Dice To enable additional freezing", 3, new Vector2(512, 560) + OffsetForBuyPage + OffsetForStuff, Color.Goldenrod, flash, GameFont, pointspritebatch, true, true); 
            }

            CancelButton.DrawBackButton(pointspritebatch, SpriteSheet, GameFont, OffsetForBuyPage + OffsetForStuff);
            // The confirm overlay is drawn after the page so it covers it.
            if (ShowingConfirmOurchasOverLay)
            {
                overlayforconfirmpurchase.DrawOverlayConfirm(pointspritebatch, GameFont, SpriteSheet, DiceToBuy, DiceToBuy * GameBalancing_PVPDiceVallidator.CostForFreezningADice);
            }
        }
    }
}
