/*
 * Side button that switches between the train view and the stamina buy view, together with the
 * stamina reset purchase flow it owns. A float lerp slides the button: it rests at X 120 in the
 * train view and at X 904 in the buy view. Switching views first slides it off its current edge;
 * once the lerp reaches its target, UpdateTrainButtons slides it on at the other side. The update
 * also turns the purchase screen's Cancel and Confirm results into stamina resets, dice spending,
 * or opening the purchase overlay. It returns true when the button, or a result treated like it,
 * is pressed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro
{
    class SpaTrainButtons : GameObject
    {
        private LerpHandler_Float lerper;
        public bool ButtonIsShowingBackToMainTrain;

        Rectangle SecondaryRect;

        /// <summary>
        /// Set while the button slides off. The next update that finds the lerp at its target
        /// brings the button back on and clears this flag.
        /// </summary>
        bool LerpingOff;

        ArrowButton arrowbutton;

        public StaminaResetButton staminaresetbutton;

        /// <summary>
        /// Static flag set when the purchase overlay opens because the player has no dice.
        /// StaminaSpaController reads it to rebuild the reset button after the overlay closes. Each
        /// constructor call resets it.
        /// </summary>
        internal static bool WaitingForIAP = false;

        /// <summary>
        /// The button starts in the train view and slides from X −300 to 120.
        /// </summary>
        public SpaTrainButtons(Player localplayer)
        {
            WaitingForIAP = false;

            staminaresetbutton = new StaminaResetButton();

            LerpingOff = false;

            ButtonIsShowingBackToMainTrain = false;

            lerper = new LerpHandler_Float();

            LerpOn(true, false, localplayer);
        }

        public bool UpdateTrainButtons(float DeltaTime, Vector2[] MultiTouchTapArray, bool StaminaSpa_BuyView_Active, Player localplayer, SpriteFont GameFont)
        {
            // Slides the button back on at the side that matches the view flag passed in by the
            // caller.
            if (LerpingOff)
            {
                if (lerper.TargetValue == lerper.Value)
                {
                    LerpOn(true, StaminaSpa_BuyView_Active, localplayer);
                    LerpingOff = false;
                }
            }

            ColourCycle(.2f, 1f, 1f, 1f, 1, 1f, .5f);

            UpdateColours(DeltaTime);

            // ----- BUTTON CODE ----- //
            bool buttonselected = false;

            if (buttonselected == false)
            {
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                {
                    if (MultiTouchTapArray[i].X >= 0)
                    {
                        // vLocation and scale are assigned only at the end of this method, so the
                        // hit test uses the previous frame's position.
                        buttonselected = MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Width, DrawRect.Height, MultiTouchTapArray[i]);
                    }
                }
            }

            // During the stamina tutorial, taps are ignored while the button sits on the right
            // half, which is the buy-view side. The draw method hides the button in the same case.
            if (StaminaSpaController.StaminaTutrialActive && vLocation.X > 512)
            {
                buttonselected = false;
            }

            // ---- STAMINA RESET BUTTON ---- //
            ButtonResult btnr;

            staminaresetbutton.UpdateStaminaResetButton(DeltaTime, MultiTouchTapArray, out btnr, localplayer);
            
                if (btnr != ButtonResult.None)
                {
                    // Cancel at the confirm step reopens the info screen by reactivating the reset
                    // button. Cancel from the info screen counts as a button press, which toggles
                    // the view.
                    if (btnr == ButtonResult.PurchaseScreen_Cancel)
                    {
                        if (staminaresetbutton.spapurchase.WaitingOnCancelConfirmPurchaseState)
                        {
                            staminaresetbutton.ActivateButton(false, localplayer);

                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                        }
                        else
                        {
                            buttonselected = true;
                        }


                    }
                    else if (btnr == ButtonResult.PurchaseScreeb_Confirm)
                    {
                        // While the tutorial is active, this branch runs even with zero dice.
                        if (Player.UncutDiceCount > 0 || StaminaSpaController.StaminaTutrialActive)
                        {                                                      

                            // Second confirm: counts as a press and tries to spend one die.
                            // Stamina is reset and the transaction is recorded only if that spend
                            // succeeds.
                            if (staminaresetbutton.spapurchase.WaitingOnCancelConfirmPurchaseState)
                            {
                                buttonselected = true;

                                if (UncutDice.AttemptToUseUncutDice(1))
                                {
                                    StaminaManager.ForceResetStamina(false, localplayer);

                                    Metrics.economy_transactions.SetEconomyTransaction(Metrics.economytransaction_type.HardCurrency_StaminaResetPVE, LootType.UncutDice, 1, localplayer);
                                }
                            }
                            else
                            {

                                // First confirm during the tutorial: the first time the tutorial
                                // is not yet marked complete, it marks it complete, resets stamina
                                // without spending a die and ends the tutorial. The confirm counts
                                // as a press in either case.
                                if (StaminaSpaController.StaminaTutrialActive)
                                {
                                    if (!Player.StaminaTutorialComplete)
                                    {
                                        Player.StaminaTutorialComplete = true;

                                        StaminaManager.ForceResetStamina(false, localplayer);

                                        StaminaSpaController.StaminaTutrialActive = false;
                                    }

                                    buttonselected = true;
                                }
                                else
                                {
                                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                                }


                                // Every first confirm moves the purchase screen to its confirm
                                // step, including the tutorial case that has already counted as a
                                // press.
                                staminaresetbutton.spapurchase.ActivateConfirmPurchaseState(localplayer);

                            }
                        }
                        else
                        {
                            // With no dice and no tutorial, the purchase overlay opens instead.
                            // WaitingForIAP lets the controller restore the reset button when the
                            // overlay closes.
                            Game1.iapoverlay.ActivateIAP(localplayer, false, GameFont);

                            WaitingForIAP = true;

                            Metrics.iap_Transactions.SetLocation((short)Metrics.iap_transaction_location.Out_Of_Uncut_Dice);

                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                        }
                    }
                }
            

            // ------ LERP HANDLER ------ //
            lerper.UpdateLerpHandler(DeltaTime);

            // Y is fixed at 360 and X follows the lerp: for example 120 in the train view, or 904
            // (1024 − 120) in the buy view.
            vLocation = new Vector2(lerper.Value, 360);
            scale = 4;
            return buttonselected;
        }

        public void DrawTrainSpaButtons(SpriteBatch pointspritebatchtoplayer, Texture2D HUDSheet, Texture2D SpriteSheet, Player localplayer, int SelectedLocalPlayerID, SpriteFont GameFont)
        {
            bool _SendTrainOnReturn = true;

            if (StaminaSpaController.StaminaTutrialActive && vLocation.X > 512)
            {
                _SendTrainOnReturn = false;
            }

            if (_SendTrainOnReturn)
            {
                Draw(pointspritebatchtoplayer, HUDSheet, vLocation, scale, 0, true);

                // A second pass draws the neighbouring sprite on top with alpha fRed − 0.5,
                // clamped to 0–1, so it shows only while the flashing value is above 0.5.
                Draw(pointspritebatchtoplayer, HUDSheet, vLocation, scale, 0, true, SecondaryRect, MathHelper.Clamp(CharacterSelect.FastFlashingLessExtreme.fRed - .5f, 0f, 1f), Color.White); 
            }

            // The reset button's purchase screen is drawn even while the train button is hidden.
            staminaresetbutton.DrawStaminaResetButton(pointspritebatchtoplayer, SpriteSheet, localplayer, SelectedLocalPlayerID, GameFont, HUDSheet);
        }

        /// <summary>
        /// Clears LerpingOff, so the button leaves toward X −300 and does not return on its own.
        /// </summary>
        public void LerpOffWithoutLerpingOn()
        {
            LerpingOff = false;

            lerper.SetLerp(false, (0 - 300), 0, 3);

        }

        /// <summary>
        /// The button is scheduled to return only when no single-player stamina lives are left;
        /// otherwise nothing changes.
        /// </summary>
        public void LerpBackOnAfterPurchaseScreen()
        {
            if (Player.StaminaLifeCount_SinglePlayer == 0)
            {

                LerpingOff = true;
            }
        }

        public void LerpOn(bool LerpOnNotOff, bool StaminaSpa_BuyView_Active, Player localplayer)
        {
            float LerpToValue = 120;

            if (!LerpOnNotOff)
            {
                LerpingOff = true;
                // The current target shows which side the button is on. Above 512 means the buy
                // view: the button leaves right to 1324 and the purchase screen is deactivated.
                // Otherwise it leaves left to −300.
                if (lerper.TargetValue > 512)
                {

                    lerper.SetLerp(false, 1024 + 300, 0, 3);

                    staminaresetbutton.ActivateButton(true, localplayer);
                }
                else
                {
                    lerper.SetLerp(false, (0 - 300), 0, 3);
                }
            }
            else if (StaminaSpa_BuyView_Active == false)
            {
                if (LerpOnNotOff == true)
                {


                    lerper.SetLerp(true, LerpToValue, (0 - 300), 3);

                    SetDrawRect(StaminaSpa_BuyView_Active);
                }
            }
            else
            { 
                if (LerpOnNotOff == true)
                {
                    // Buy view: the button slides in from 1324 to 904 with the buy-view sprite,
                    // and the purchase screen is activated.
                    lerper.SetLerp(true, 1024 - LerpToValue, 1024 + 300, 3);

                    SetDrawRect(StaminaSpa_BuyView_Active);

                    staminaresetbutton.ActivateButton(false, localplayer);
                }
            }

            // Recentres the origin, since the sprite rectangle may have just changed.
            SetDrawOriginToCentre();
        }

        void SetDrawRect(bool StaminaSpa_BuyView_Active)
        {
            if (StaminaSpa_BuyView_Active == false)
            {
                DrawRect = new Rectangle(513, 122, 21, 21);
            }
            else
            {
                DrawRect = new Rectangle(513, 144, 21, 21);
            }

            // The overlay sprite sits 22 pixels to the right of the base sprite in the sheet and
            // has the same size; for example, (513, 122) gives (535, 122).
            SecondaryRect = new Rectangle(DrawRect.X + 22, DrawRect.Y, DrawRect.Width, DrawRect.Height);
        }

    }
}
