/*
 * Builds and runs the lobby's row of framed buttons. Slot 0 returns to the map and slot 2 opens
 * rewards; slot 1 is a central button whose kind depends on the player's PVP return state,
 * connectivity and whether battle records are still arriving; slot 3 stays empty.
 * SetUpHuntingButtons must run before update or draw. The update polls slots in order and stops
 * polling after the first reported press. It turns a countdown press into a stamina-reset overlay
 * instead of a result, and it rebuilds slot 1 once records stop arriving.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PrilaTro.Metrics;

namespace PrilaTro 
{
    class HuntingGrounds_RoundSelectButtons 
    {
        FramedButton[] buttons;
        /// <summary>
        /// True when slot 1 is the countdown button; each update then refreshes its text from the
        /// player's return-time string.
        /// </summary>
        bool ButtonOneIsCountingDown;
        
        public HuntingGrounds_RoundSelectButtons()
        {}
        
        public void SetUpHuntingButtons(Player localplayer, int SelectedPlayerID)
        {
            // Four slots, with slot 3 left null; the update and draw loops both skip null slots.
            buttons = new FramedButton[4];
            buttons[0] = new FramedButton(ButtonResult.GoBack, new Vector2(100, 700),
                      false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false, 0, false, false, false, false, localplayer);
            buttons[0].SetToAlternateButtonSize(2);
            buttons[0].scale = DiceBuilder_FramedButtons.Buttonscales;
            buttons[0].SetButtonText(false, AllGameText.Menu_Map, string.Empty);
            buttons[0].SetButtonType(false);

            createStartBattleButton(localplayer, SelectedPlayerID);
        }

        

        /// <summary>
        /// Rebuilds slots 1, 2 and 3 and resets ButtonOneIsCountingDown, so calling it from the
        /// update also refreshes the rewards button.
        /// </summary>
        private void createStartBattleButton(Player localplayer, int SelectedHeroID)
        {
            int ButtonYPos = 700;
            ButtonOneIsCountingDown = false;
            // Until the player has returned from a PVP battle, slot 1 is a countdown offering a
            // stamina reset. Otherwise it shows, in priority order, an internet error, a dimmed
            // records-pending button or the play button.
            if (!localplayer.ReturnedFromPVPBattle)
            {
                ButtonOneIsCountingDown = true;
            }

            if (ButtonOneIsCountingDown)
            {
                buttons[1] = new FramedButton(ButtonResult.BuyMultiPlayerStaminaReset, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, ButtonYPos),
                    false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false, 0, false, false, false, false, localplayer);
                buttons[1].DrawRect.Width = 145;
                buttons[1].FlashingText = true;
                buttons[1].scale = DiceBuilder_FramedButtons.Buttonscales;
                buttons[1].SetButtonText(true, " ", " ");
                buttons[1].SetToError();
                buttons[1].enabled = true;
                buttons[1].DrawUpperCase = false;

            }
            else
            {
                if (!PlatformState.InternetIsAvailable)
                {
                    // Result None, so pressing this error button does nothing in the lobby.
                    buttons[1] = new FramedButton(ButtonResult.None, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, ButtonYPos),
                  false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false, 0, false, false, false, false, localplayer);
                    buttons[1].DrawRect.Width = 55;
                    buttons[1].FlashingText = true;
                    buttons[1].scale = DiceBuilder_FramedButtons.Buttonscales;
                    buttons[1].SetButtonText(true, AllGameText.IneternetError, AllGameText.IneternetErrortwo);
                    buttons[1].SetToError();

                }
                else
                {
                    if (!PVP_GameManager.RecievingBattleRecordsFromServer)
                    {
                        buttons[1] = new FramedButton(ButtonResult.StartHuntingGroundsMode, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, ButtonYPos),
                          false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false, 0, false, false, false, false, localplayer);
                        buttons[1].DrawRect.Width = 55;
                        buttons[1].scale = DiceBuilder_FramedButtons.Buttonscales;
                        buttons[1].SetButtonText(false, AllGameText.HuntingGrounds_Play, string.Empty);
                        buttons[1].SetButtonType(false);
                    }
                    else
                    {
                        // HuntingGrounds_NoPlayerFound marks this slot; UpdateHuntingButtons
                        // watches for it and rebuilds the slot when records stop arriving.
                        buttons[1] = new FramedButton(ButtonResult.HuntingGrounds_NoPlayerFound, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, ButtonYPos),
                            false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false, 0, false, false, false, false, localplayer);
                        buttons[1].DrawRect.Width = 55;
                        buttons[1].FlashingText = true;
                        buttons[1].scale = DiceBuilder_FramedButtons.Buttonscales;
                        buttons[1].SetButtonText(true, AllGameText.RerievingBattleRecords, AllGameText.RerievingBattleRecords2);
                        buttons[1].FlashingText = true;
                        buttons[1].SetButtonType(false);
                        buttons[1].SetAlpha(false, 0, 0.7f, 0.7f);
                    }
                }
            }
            buttons[2] = new FramedButton(ButtonResult.GoToTrophyRewards, new Vector2(924, ButtonYPos),
               false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false, 0, false, false, false, false, localplayer);
            buttons[2].DrawRect.Width = 35;
            buttons[2].FlashingText = false;
            buttons[2].scale = DiceBuilder_FramedButtons.Buttonscales;
            buttons[2].SetButtonText(false, AllGameText.RoundSelectBtn_Rewards, string.Empty);
            buttons[2].SetButtonType(false);
            // When the tree has new items, the rewards text switches to the arrow version and
            // flashes gold.
            if (PVP_UpgradeTree.UpgradeTreeManager.TreeHasNewThingsToBy())
            {
                buttons[2].GoldenFlashingText = true;
                buttons[2].SetButtonText(false, AllGameText.RoundSelectBtn_RewardsArrow, string.Empty);
            }

            buttons[3] = null;
        }

        public bool UpdateHuntingButtons(Vector2[] MultiTouchTapArray, float DeltaTime, out ButtonResult btnresult, Player localplayer,
            int SelectedHeroID, Vector2 Offset)
        {
            bool buttonPressed = false;
            btnresult = ButtonResult.None;
            if (ButtonOneIsCountingDown)
            {
                // The countdown text is rewritten every update, before any button is polled.
                buttons[1].SetButtonText(false, localplayer.TimeToReturnFromBattleFieldString, string.Empty);
            }

            for (int i = 0; i < buttons.Length; i++)
            {
                if (buttons[i] == null)
                    continue;

                // Once a press is reported, later slots are not updated this frame, so at most one
                // result is returned.
                if (!buttonPressed)
                {
                    buttonPressed = buttons[i].UpdateButton(MultiTouchTapArray, DeltaTime, Offset);
                    if (localplayer.playerinput.BackbuttonPressed)
                    {
                        // The hardware back key replaces slot 0's own tap result, but only while
                        // at the hunting grounds; TestButton.canPressBackButton decides the
                        // outcome.
                        if (i ==0 && HuntingGrounds_RoundSelectMode.isAtHuntingGrounds)
                        {
                            buttonPressed = TestButton.canPressBackButton(buttons[0]);
                        }
                    }
                    if (buttonPressed)
                    {
                        // Any press clears the back key, so it is not read again.
                        localplayer.playerinput.BackbuttonPressed = false;
                        
                        if (buttonPressed)
                        {
                            if (i == 2000)
                            {
                                buttonPressed = false;
                            }
                            else
                            {
                                btnresult = buttons[i].buttonresult;
                                // A press on the countdown slot opens the stamina reset overlay
                                // and clears buttonPressed. The caller then sees false while
                                // btnresult still holds BuyMultiPlayerStaminaReset, and the loop
                                // goes on to poll slots 2 and 3.
                                if (buttonPressed && buttons[1].buttonresult == ButtonResult.BuyMultiPlayerStaminaReset)
                                {
                                    if (i == 1)
                                    {
                                        Game1.overlaymode = OverlayMode.ResetMultiPlayerStaminaSetUp;
                                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                                        iap_Transactions.SetLocation(4);
                                        buttonPressed = false;
                                    }
                                }                              
                            }
                        }
                    }
                }
            }
            // While records are arriving, the slot is dimmed every frame. Once they stop, the slot
            // is rebuilt: into the play button, or the internet error without a connection, as
            // long as the player still counts as returned from PVP battle.
            if (buttons[1].buttonresult == ButtonResult.HuntingGrounds_NoPlayerFound)
            {
                buttons[1].SetAlpha(false, 0, 0.5f, 0.5f);
                if (!PVP_GameManager.RecievingBattleRecordsFromServer )
                {
                    createStartBattleButton(localplayer, SelectedHeroID);
                }
            }
            return buttonPressed;
        }

        public void DrawHuntingButtons(SpriteBatch pointspritebatch,
              Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {
            // Each button is drawn at the same offset that its update uses for tap testing.
            for (int i = 0; i < buttons.Length; i++)
            {
                if (buttons[i] == null)
                    continue;
                buttons[i].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset);
            }
        }

       
    }

}
