using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.ShopInterirors.CinemaUI
{
    /// <summary>
    /// Confirmation and reveal screen for redeeming the selected stamp; the confirm button exists
    /// only for use when the player can afford it.
    /// </summary>
    class RedeemItem_ViewManager
    {
        BackOKButton okbutton;          // go back to the shop
        LerpHandler_Float lerper;               // general purpose lerper

        public bool IsActive;           // are we active
        StampSheet.StampEntry RewardStamp;
        bool CanAfford;                 // can the player afford it

        FramedButton ConfirmBuildButton;    // the button we press to build the barricade  

        bool ShowingReward;    // are we showing the reward at this time 
        LerpHandler_Float lerperforconfirmbuybutton = new LerpHandler_Float();        // fades of the buttons after we make the purchase

        RedemtionReveal redemtionreveal;        // the 'golden reveal' text

        LerpHandler_Float GetOffLerperForIcon = new LerpHandler_Float();    // the stastic

        string RewardHeading;           // the discription

        public RedeemItem_ViewManager(Player localplayer, bool _CanAfford)
        {
            ShowingReward = false;           // we not showing the reward at this time 

            CanAfford = _CanAfford;                 // did we afford it 

            IsActive = true;                                            // we are becoming active

            okbutton = new BackOKButton(localplayer);        // go back button
            okbutton.BackOKButtonForInteriors(localplayer);

            lerper = new LerpHandler_Float();                                                           // set up lerper

            RewardStamp = new StampSheet.StampEntry(0, 0, 0, 0, _CanAfford, StampSheet.StampSheetManager.SeletedID, 2f);         // what we will unlock 

            RewardHeading = StampSheet.StampEntry.GetDescriptionForReward(StampSheet.StampSheetManager.SeletedID, true);           // headign for the reward title

            ConfirmBuildButton = new FramedButton(ButtonResult.GoBack, new Vector2(700, 350), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false,      // the button we press to build the barricade
                                                0, false, false, false, false, localplayer);
            ConfirmBuildButton.SetToAlternateButtonSize(2);                                                                         // a little bigger - size 2
            ConfirmBuildButton.scale = DiceBuilder_FramedButtons.Buttonscales * 1.5f;                                                   // a litter bigger 
            // The shown number is SeletedID plus 1, so ID 0 reads as 1.
            ConfirmBuildButton.SetButtonText(true, TransitionalText.Redemtion, String.Empty + (StampSheet.StampSheetManager.SeletedID + 1) + TransitionalText.Reemtion2);  // "collect" + number 
            ConfirmBuildButton.DrawRect.Width = 60;
            ConfirmBuildButton.SetToGreen();
            ConfirmBuildButton.GoldenFlashingText = true;
            ConfirmBuildButton.ButtonText.scale *= 1.3f;
        }

        public void Deactivate()
        {
            // Slides to 1024 off screen; input stops once IsActive is false.
            lerper.SetLerp(false, 1024, 0, 3);      // lerp off screen
            IsActive = false;               // sorry boys your fired
        }

        public void UpdateRedemtionViewer(Vector2[] MultiTouchTapArray, float DeltaTime, out bool CancelledRedemtionViewer, out bool RedeemedStamps, Player localplayer,
                                                        out bool PlayerHasPressedFinishAcceptingReward)
        {
            PlayerHasPressedFinishAcceptingReward = false;           // reward finished set to false initially

            // Updated first so the icon keeps moving even on frames where back input is skipped.
            GetOffLerperForIcon.UpdateLerpHandler(DeltaTime);           // update lerp before the backbutton , incase we skip it 

            RedeemedStamps = false;
            CancelledRedemtionViewer = false;

            // Input is read only while active and the lerper has not gone past -10, which stops
            // input once the screen slides up after a redeem.
            if (IsActive && (lerper.Value > -10))              // rest of this only wating on instructions 
            {
                CancelledRedemtionViewer = okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);         // back button pressed 

                if (localplayer.playerinput.BackbuttonPressed == true)
                {
                    CancelledRedemtionViewer = true;
                }

                localplayer.playerinput.BackbuttonPressed = false;


                // During the reveal, back does not cancel; the reveal's own finish flag ends it.
                if (ShowingReward == true)                      // if we are showing the reward then back just exists
                {
                    CancelledRedemtionViewer = false;
                }
            }

            if (CanAfford == true)
            {
                RedeemedStamps = ConfirmBuildButton.UpdateButton(MultiTouchTapArray, DeltaTime);           // player presses to buy the item

                if (RedeemedStamps == true)             // we will lerp off over here then do lerp on else where , if the back button gets pressed 
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                    // A second press during the reveal plays the sound but is not reported as
                    // another redemption.
                    if (ShowingReward == true)                 // do not exit if we on the reward bit
                    {
                        RedeemedStamps = false;
                    }
                    else
                    {
                        // The lerp to -512 takes the view past -10, which ends back-button
                        // handling.
                        lerper.SetLerp(false, -512, 0, 512);          // lerp up 

                        ShowingReward = true;            /// was showing reward
                        lerperforconfirmbuybutton.SetLerp(false, 1024, 0, 3);              // lerp off the button to show how much it costed

                        // The reveal is created only here, so the ShowingReward checks below guard
                        // it from being used before it exists.
                        redemtionreveal = new RedemtionReveal(localplayer);

                        GetOffLerperForIcon.SetLerp(false, -768, 0, 3);                 // make build icon get off 
                    }
                }
            }

            if (ShowingReward == true)          // reward is showing
            {
                redemtionreveal.UpdateRedemtionReveal(DeltaTime, MultiTouchTapArray, out PlayerHasPressedFinishAcceptingReward, localplayer);         // update the golden reveal bit
            }

            lerper.UpdateLerpHandler(DeltaTime);
            lerperforconfirmbuybutton.UpdateLerpHandler(DeltaTime);
        }
        public void DrawRedemotionViewer(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet,
                                                    float StampSheetLerperValue, float VerticalExitLerperValue)
        {
            okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(lerper.Value, 0));                 // go back button

            float ShowStamLerpValuePosX = 512;

            // An affordable reward sits left at 256 to make room for the confirm button; otherwise
            // it is centred at 512.
            if (CanAfford == true)
            {
                ShowStamLerpValuePosX = 256;
            }

            RewardStamp.DrawStampEntry(new Vector2(ShowStamLerpValuePosX + StampSheetLerperValue, 370 + GetOffLerperForIcon.Value), pointspritebatchtoplayer, SpriteSheet, HUDSheet, true, true);

            TextFunctions.DrawJustifiedText(RewardHeading, 3, new Vector2(ShowStamLerpValuePosX + StampSheetLerperValue, 380 + GetOffLerperForIcon.Value + 110), Color.Goldenrod, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatchtoplayer, true, true);

            if (CanAfford == true)
            {
                ConfirmBuildButton.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, new Vector2(StampSheetLerperValue + lerperforconfirmbuybutton.Value, 0));      // build button
            }

            if (ShowingReward == true)          // reward is showing
            {
                redemtionreveal.DrawRedemtionReveal(pointspritebatchtoplayer, SpriteSheet, RewardHeading, GameFont, RewardStamp, HUDSheet, VerticalExitLerperValue);         // update the golden reveal bit
            }
        }
    }
}
