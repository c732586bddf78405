/*
 * Runs the cinema stamp-redemption screen: a stamp sheet that slides horizontally, a back/OK
 * button, a description text box and, once a stamp slot is pressed, a detail viewer for that
 * slot's reward. Each frame the caller runs UpdateRedemtionManaer and then DrawRedemtionManager.
 * Both place the sheet at x = lerperforsheet.Value + 512, so one lerp value moves the sheet, the
 * viewer and, in detail view, the button together. A slot press opens detail view for
 * StampSheetManager.SeletedID. Detail view closes once the viewer is inactive and the sheet lerp
 * is back at 0.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using PrilaTro;

using PrilaTro.ShopInterirors.CinemaUI;
using PrilaTro.ShopInterirors.CinemaUI.StampSheet;

namespace PrilaTro.ShopInterirors.CinemaUI
{
    class RedemtionManager
    {
        StampSheetManager stampsheetmanager;

        LerpHandler_Float lerperforsheet;

        BackOKButton okbutton;
        LerpHandler_Float buttonlerperforOKButton;
        /// <summary>
        /// The button is drawn only while this is false. The constructor sets it to true, and
        /// Update clears it once the button lerp reads 0.
        /// </summary>
        bool HideOKButton = true;

        RedemtionRewardsSystem redemtionsystem;

        /// <summary>
        /// While true, new slot presses and the back/OK button are ignored, and the button and
        /// viewer are drawn relative to the sheet lerp.
        /// </summary>
        bool ShowingRedemtionDetail = false;
        RedeemItem_ViewManager redemtionviewer;


        public RedemtionManager(Player localplayer, SpriteFont GameFont)
        {
            // This must exist before GoBackFromDetailView runs, because that method calls SetLerp
            // on it.
            lerperforsheet = new LerpHandler_Float();
            lerperforsheet.SetLerp(true, 0f, 1024f, 3f);

            GoBackFromDetailView(localplayer, GameFont);

            // buttonlerperforOKButton is only created inside GoBackFromDetailView, so this call
            // has to come after it.
            buttonlerperforOKButton.SetLerp(true, 0f, 1024f, 3f);
            // This overrides the false set by GoBackFromDetailView, so the button stays hidden
            // until Update sees its lerp at 0.
            HideOKButton = true;
        }

        /// <summary>
        /// Rebuilds the back/OK button, the stamp sheet and the rewards text box from new
        /// instances, dropping any state they held, and calls SetLerp on the sheet lerper with 0
        /// and 1024.
        /// </summary>
        public void GoBackFromDetailView(Player localplayer, SpriteFont GameFont)
        {
            okbutton = new BackOKButton(localplayer);
            okbutton.BackOKButtonForInteriors(localplayer);

            buttonlerperforOKButton = new LerpHandler_Float();

            HideOKButton = false;

            lerperforsheet.SetLerp(false, 0f, 1024f, 3f);

            stampsheetmanager = new StampSheetManager();

            redemtionsystem = new RedemtionRewardsSystem();
            redemtionsystem.ActivateFreshSCreen(GameFont);

        }

        /// <summary>
        /// Advances one frame. Every out flag is cleared at the start (CancelledRedemtionViewer
        /// just before the detail block), so each is true only on the frame its event happens.
        /// Going back can only fire outside detail view, and only while the button lerp sits at 0.
        /// </summary>
        public void UpdateRedemtionManaer(float DeltaTime, Vector2[] MultiTouchTapArray, out bool PressedGoBackFromRedemtionManager, float VerticalExitLerper, SpriteFont GameFont, Player localplayer, out bool CancelledRedemtionViewer, out bool PlayerHasPressedFinishAcceptingReward)
        {
            bool PlayerHasPressedFinish = false;

            PlayerHasPressedFinishAcceptingReward = false;
            PressedGoBackFromRedemtionManager = false;
            lerperforsheet.UpdateLerpHandler(DeltaTime);

            buttonlerperforOKButton.UpdateLerpHandler(DeltaTime);

            if (buttonlerperforOKButton.Value == 0f && ShowingRedemtionDetail == false)
            {
                HideOKButton = false;

                PressedGoBackFromRedemtionManager = okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

                if (localplayer.playerinput.BackbuttonPressed)
                {
                    PressedGoBackFromRedemtionManager = true;
                }
                // Clears the hardware back press so code that reads the flag later sees it as
                // handled.
                localplayer.playerinput.BackbuttonPressed = false;

            }

            // The sheet is given the same position it is drawn at, so taps are tested against
            // where it appears on screen.
            bool PressHasOccuredOnMapThisLoopCycle = stampsheetmanager.UpdateStampSheet(DeltaTime, MultiTouchTapArray, new Vector2(lerperforsheet.Value + 512f, 300f + VerticalExitLerper));

            redemtionsystem.UpdateRedemtionText(DeltaTime, MultiTouchTapArray, localplayer);

            if (PressHasOccuredOnMapThisLoopCycle && ShowingRedemtionDetail == false)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);

                lerperforsheet.SetLerp(false, -1024f, 0f, 3f);
                ShowingRedemtionDetail = true;

                // The flag says whether the player holds enough stamps: slot n costs n + 1. With 5
                // stamps, slot 4 qualifies and slot 5 does not.
                redemtionviewer = new RedeemItem_ViewManager(localplayer, (Game1.CinemaStampsCollected >= StampSheet.StampSheetManager.SeletedID + 1));

                redemtionsystem.SetToRedemtionView(GameFont, StampSheet.StampSheetManager.SeletedID);
            }

            CancelledRedemtionViewer = false;

            if (ShowingRedemtionDetail)
            {
                redemtionviewer.UpdateRedemtionViewer(MultiTouchTapArray, DeltaTime, out CancelledRedemtionViewer, out PlayerHasPressedFinish, localplayer, out PlayerHasPressedFinishAcceptingReward);

                if (CancelledRedemtionViewer)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                    redemtionviewer.Deactivate();
                }

                // Detail view closes only when the viewer is closed and the sheet lerp is exactly
                // 0. This puts the sheet back in place before slot presses count again.
                if (redemtionviewer.IsActive == false && lerperforsheet.Value == 0f)
                {
                    ShowingRedemtionDetail = false;
                }
                // Finishing a redemption starts the text box's slide through RedeemedStamps.
                if (PlayerHasPressedFinish)
                {
                    redemtionsystem.RedeemedStamps();
                }
            }
        }

        public void ReturnToCinemaView()
        {
            // The button and the sheet both get a lerp from 1024 to 0.
            buttonlerperforOKButton.SetLerp(false, 1024f, 0f, 3f);
            lerperforsheet.SetLerp(false, 1024f, 0f, 3f);
        }

        public void DrawRedemtionManager(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, float VerticalExitLerper, SpriteFont GameFont, Texture2D HUDSheet, float VerticalExitLerperValue, bool Exiting)
        {
            stampsheetmanager.DrawStampSheet(new Vector2(lerperforsheet.Value + 512f, 300f + VerticalExitLerper), pointspritebatchtoplayer, SpriteSheet, HUDSheet);

            if (HideOKButton == false)
            {
                float OffsetX = buttonlerperforOKButton.Value;
                // In detail view the button also shifts by the sheet's offset, so it moves with
                // the sheet.
                if (ShowingRedemtionDetail)
                {
                    OffsetX += lerperforsheet.Value;
                }

                okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(OffsetX, VerticalExitLerper));
            }

            redemtionsystem.DrawRedemtionText(pointspritebatchtoplayer, GameFont, new Vector2(buttonlerperforOKButton.Value, VerticalExitLerper), HUDSheet, Exiting);

            if (ShowingRedemtionDetail)
            {
                // The viewer sits 1024 units from the sheet's offset, so the sheet and viewer
                // slide as one strip.
                redemtionviewer.DrawRedemotionViewer(pointspritebatchtoplayer, SpriteSheet, GameFont, HUDSheet, lerperforsheet.Value + 1024f, VerticalExitLerperValue);
            }
            else
            {
                // Outside detail view, the collected-stamp count is shown in the viewer's place
                // and moves with the button lerp.
                TextFunctions.DrawJustifiedText(TransitionalText.StampsCollected + Game1.CinemaStampsCollected, 3f, new Vector2(buttonlerperforOKButton.Value, VerticalExitLerper) + new Vector2(512f, 490f), Color.Goldenrod, PrilaTro.CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatchtoplayer, true, true);
            }
        }
    }
}
