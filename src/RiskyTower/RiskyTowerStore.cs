/*
 * Runs the shop between floors. Tapping an item button describes its next level, and an OK button
 * buys it. A replacement OK button, made from the Begin and Battle texts, then finishes the store.
 * Upgradeselected splits the flow into a browsing phase and a post-purchase phase, and the public
 * StoreIsComplete is set by the final press. Each SetTutorialBox call rebuilds the speech box and
 * resets the static max-level flag that decides where the OK button goes. RiskyTowerStore_String
 * runs the headline text, which slides out after the purchase and changes message.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
namespace PrilaTro.RiskyTower
{
    class RiskyTowerStore
    {
        bool Upgradeselected;
        public bool StoreIsComplete;
        RiskyTowerItemsButtonManager buttonmanager;
        TutorialBox tutbox;
        float TutBoxUpdateDelay;
        FramedButton okbutton;
        RiskyTowerStore_String stringdisplay;
        /// <summary>
        /// This flag is static, so it is shared by every store. Each SetTutorialBox call clears it,
        /// and it is set when the described item's level is already above 3.
        /// </summary>
        internal static bool MaximumLevelForThisItemAttained;
        
        public RiskyTowerStore(SpriteFont GameFont)
        {
            stringdisplay = new RiskyTowerStore_String();

            Upgradeselected = false;
            StoreIsComplete = false;
            buttonmanager = new RiskyTowerItemsButtonManager();
            SetTutorialBox(GameFont, RiskyTowerButtonType.None);
            
        }

        /// <summary>
        /// Builds the description text, then replaces the tutorial box and restarts the 0.25 second
        /// delay before the box updates or draws.
        /// </summary>
        private void SetTutorialBox(SpriteFont GameFont, RiskyTowerButtonType btntype, bool PostPurchase = false)
        {
            MaximumLevelForThisItemAttained = false;
            string TutString = " ";

            switch (btntype)
            {
                case RiskyTowerButtonType.None:
                    TutString = AllGameText.RiskyTower_StoreIntro1_B;
                    break;
                case RiskyTowerButtonType.Block:
                    // SetBlock(true) gives the next level's multiplier as a whole percent, so 100
                    // minus it is the share shown. At level 0 the next level's 0.75 becomes 75,
                    // and the text shows 25.
                    TutString = AllGameText.RiskyTowerSTore_ShopDescription_Block + (100 - (RiskyTowerItems.SetBlock(true))) + AllGameText.RiskyTowerSTore_ShopDescription_Block_B;

                    // When an item is at its cap of 4, the one-above lookups read level 5, which
                    // each table maps to the same value as level 4.
                    if (RiskyTowerItems.Block_Lvl > 3)
                    {

                        TutString += AllGameText.RiskyTowerSTore_MaximumReached;
                        MaximumLevelForThisItemAttained = true;
                    }
                    break;
                case RiskyTowerButtonType.MissTurn:
                    TutString = AllGameText.RiskyTowerSTore_ShopDescription_MissATurn + RiskyTowerItems.SetMissATurn(true) + AllGameText.RiskyTowerSTore_ShopDescription_MissATurn_B;

                    if (RiskyTowerItems.MonsterMissATurnLevel > 3)
                    {
                        TutString += AllGameText.RiskyTowerSTore_MaximumReached;
                        MaximumLevelForThisItemAttained = true;

                    }
                    break;
                case RiskyTowerButtonType.MassiveDamage:
                    TutString = AllGameText.RiskyTowerSTore_ShopDescription_MassiveDamage + RiskyTowerItems.SetMassiveDamage(true) + AllGameText.RiskyTowerSTore_ShopDescription_MassiveDamage_B;
                    if (RiskyTowerItems.MassiceDamage_Lvl > 3)
                    {
                        TutString += AllGameText.RiskyTowerSTore_MaximumReached;
                        MaximumLevelForThisItemAttained = true;
                    }

                    break;
                case RiskyTowerButtonType.WhiteBreeze:
                    TutString = AllGameText.RiskyTowerSTore_ShopDescription_WhiteWind + RiskyTowerItems.SetWhiteBreeze(true) + AllGameText.RiskyTowerSTore_ShopDescription_WhiteWindB;
                    if (RiskyTowerItems.WhiteBreezeLevel > 3)
                    {
                        TutString += AllGameText.RiskyTowerSTore_MaximumReached;
                        MaximumLevelForThisItemAttained = true;
                    }

                    break;
            }

            // The post-purchase text replaces whatever the switch built, but the max-level flag
            // set by the switch is kept.
            if (PostPurchase)
            {
                TutString = AllGameText.RiskyTowerStore_playercompletedPurchaseZero;
            }

            TutBoxUpdateDelay = 0.25f;
            tutbox = new TutorialBox();
            tutbox.SetUpTutorial(TutString, GameFont, ActiveTutorialMode.None, true, new Vector2(300, 100), "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH", 3, false);
            tutbox.paragraph.ff_frame.SetForSpeech();
            // A maxed item or a finished purchase switches the box to the other frame style.
            if (MaximumLevelForThisItemAttained || PostPurchase)
            {
                tutbox.paragraph.ff_frame.SetForMasseuese();
            }
        }


        public void UpdateRiskyTowerStore(float DeltaTime, Vector2[] MultiTouchTapArray, SpriteFont GameFont, Player localplayer)
        {
            stringdisplay.UpdateRiskyTowerString(DeltaTime);
            // The box neither updates nor accepts tap-to-skip until the delay runs out. A box that
            // was just rebuilt therefore can't be skipped by taps in the following 0.25 seconds.
            if (TutBoxUpdateDelay > 0)
            {
                TutBoxUpdateDelay -= DeltaTime;
            }
            else
            {
                tutbox.UpdateTutorialBox(DeltaTime);
            }
            if (TutBoxUpdateDelay <= 0)
            {
                
                tutbox.CheckForTapToSkipText(MultiTouchTapArray,true, localplayer);
            }
            RiskyTowerButtonType buttonthatstartedthis;
            // The manager returns false when the tapped button was already selected, so re-tapping
            // rebuilds neither the box nor the OK button.
            if (buttonmanager.UpdateTowerItemsButtonManager(DeltaTime, MultiTouchTapArray, out buttonthatstartedthis, Upgradeselected) == true)
            {
                if (!Upgradeselected)
                {
                    SetTutorialBox(GameFont, buttonthatstartedthis);
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
                }
                if (!Upgradeselected)
                {
                    // For a maxed item, the OK button is placed at (2000, 1000) instead of (900,
                    // 650), beyond the x range the item buttons are laid out over.
                    if (MaximumLevelForThisItemAttained)
                    {
                        okbutton = new FramedButton(ButtonResult.OK, new Vector2(2000, 1000), false, 0, 3, true, 0, true, false, false, false,localplayer);
                    }
                    else
                    {
                        okbutton = new FramedButton(ButtonResult.OK, new Vector2(900, 650), false, 0, 3, true, 0, true, false, false,false,localplayer);
                    }
                    okbutton.SetButtonText(true, AllGameText.RiskyTowerStore_Confirm ,AllGameText.RiskyTowerStore_Item );
                    okbutton.scale = 4f*1.1f;
                    okbutton.DrawRect.Width = 40;
                    okbutton.ButtonText.scale = 3.9f;
                }
            }
            if (okbutton != null)
            {
                // The first press of OK buys the selected item. Any later press ends the store.
                if (okbutton.UpdateButton(MultiTouchTapArray, DeltaTime))
                {

                    if (!Upgradeselected)
                    {
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                        Upgradeselected = true;
                        stringdisplay.SetComplete(); 
                        // A true result means the item just reached its cap, so the box describes
                        // that item again, this time with the maximum text. Otherwise the
                        // post-purchase text is shown. The MassiveDamage type passed there only
                        // affects the max flag, since its text is overwritten.
                        if (buttonmanager.ApplyUpgrade())
                        {
                            SetTutorialBox(GameFont, buttonmanager.GetActiveButton());
                        }
                        else
                        {
                            SetTutorialBox(GameFont, RiskyTowerButtonType.MassiveDamage, true); //the true is post purchase mode                            
                        }
                            
                        // The confirm button is replaced by a green one in the same spot for the
                        // second phase.
                        okbutton = new FramedButton(ButtonResult.OK, new Vector2(900, 650), false, 0, 3, true, 0, true, false, false, false,localplayer);
                        okbutton.SetButtonText(true, AllGameText.RiskyTowerStore_Begin , AllGameText.RiskyTowerStore_Battle);
                        okbutton.scale = 4f * 1.1f;
                        okbutton.SetToGreen();
                        okbutton.DrawRect.Width = 30;
                        okbutton.ButtonText.scale = 3.9f;
                    }
                    else
                    {
                        // This check limits the slide-out and sound to the first finishing press.
                        // Later presses only set the flag again.
                        if (!StoreIsComplete)
                        {
                            okbutton.LerpOffScreen();
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                        }
                        StoreIsComplete = true;                        
                    }
                }
            }
            


        }


        public void DrawRiskyTowerStore(SpriteBatch pointspritebatch, Texture2D HUDSheet, SpriteFont GameFont, SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet)
        {
            buttonmanager.drawTowerItemsManager(pointspritebatchtoplayer, HUDSheet, SpriteSheet);
            stringdisplay.DrawRiskyTowerString(pointspritebatch, GameFont);
            if (TutBoxUpdateDelay <= 0)
            {
                tutbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet);
            }
            if (okbutton != null)
            {
                // The OK button takes the item row's offset, so it slides together with the
                // buttons.
                okbutton.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, new Vector2(buttonmanager.lerper.Value,0));
            }
        }



    }

    /// <summary>
    /// Runs the headline text. The first message flashes in goldenrod until SetComplete sends it
    /// toward -1024. Once it is there, the second message takes its place, steady, white and at
    /// rest.
    /// </summary>
    class RiskyTowerStore_String
    {
        string StringToDraw;
        LerpHandler_Float lerper;
        bool ShowingStartMessage;

        public RiskyTowerStore_String()
        {
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, 0-1024, 3);
            ShowingStartMessage = true;
            StringToDraw = AllGameText.RiskyTowerStore_FirstMessage;
        }

        public void SetComplete()
        {
            lerper.SetLerp(false, 0-1024, 0, 3);
        }

        public void UpdateRiskyTowerString(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            // Once the lerper is heading for -1024 and is within one pixel of it, the text counts
            // as off-screen. The swap happens only once because ShowingStartMessage is then
            // cleared.
            if (lerper.TargetValue == (0-1024))
            {
                if (lerper.Value <= (1-1024))
                {
                    if (ShowingStartMessage)
                    {
                        
                        ShowingStartMessage = false;
                        // Both ends are 0, so the second message appears in place instead of
                        // sliding in.
                        lerper.SetLerp(false, 0, 0, 3);
                        StringToDraw = AllGameText.RiskyTowerStore_OtherMessage;                            

                    }
                }
            }
        }

        public void DrawRiskyTowerString(SpriteBatch pointspritebatch, SpriteFont GameFont)
        {
            Color HowMuch = Color.Goldenrod;
            float flashamount = CharacterSelect.FastFlashingLessExtreme.fRed;
            
            if (ShowingStartMessage == false)
            {
                flashamount = 1;
                HowMuch = Color.White;
            }

            TextFunctions.DrawTextWithDropShadow(StringToDraw, 4, new Vector2(20+lerper.Value, 20), HowMuch, flashamount, GameFont,pointspritebatch, Game1.ScreenResolution, true, false);

        }
    }


    class RiskyTower_BonusItemArea
    {
        public RiskyTower_BonusItemArea()
        {

        }
    }
}
