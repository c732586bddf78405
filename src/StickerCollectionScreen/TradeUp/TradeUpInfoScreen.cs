/*
 * Runs the two-step trade-up prompt for one sticker tier. It shows a tutorial box with confirm and
 * cancel buttons; a first confirm switches to a second warning prompt, and a second confirm trades
 * in every sticker set frame flagged for trade-up, grants the tier's redemption stickers and hands
 * input and drawing to a new-sticker view. Cancel at either step slides the box up and the buttons
 * down through two float lerpers. UpdateTradeUpBox returns true once both have moved almost fully
 * off screen, which tells the caller the screen can close.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro.StickerCollectionScreen.TradeUp
{
    class TradeUpInfoScreen
    {
        TutorialBox tutbox;
        /// <summary>
        /// Vertical draw offset of the tutorial box; LerpOff moves it with -1024 so the box slides
        /// upward.
        /// </summary>
        LerpHandler_Float lerper;
        Shop_Purchase_CancelButtons confiamcancelbtns;
        /// <summary>
        /// Vertical draw offset of the confirm and cancel buttons; LerpOff moves it with 1024 so
        /// they slide downward.
        /// </summary>
        LerpHandler_Float lerperforbuttons;

        /// <summary>
        /// Set by LerpOff; it blocks further button handling and enables the close check in
        /// UpdateTradeUpBox.
        /// </summary>
        bool Exiting;
        /// <summary>
        /// False for the first prompt and true for the second; SetUpConfirmButtons reads it to pick
        /// the button mode and prompt text.
        /// </summary>
        bool ConfirmationScreenACtive;
        TradeUpConfirmation confirmationscreen;

        bool TransitioningTonewStickers;
        NewStickerCount_RemoveMonsters newstickers;
        /// <summary>
        /// Tier used for the trade-in reward: it is passed to NewStickerCount_RemoveMonsters and to
        /// the redemption that grants stickers.
        /// </summary>
        int TierSelectedForTrade;
        public TradeUpInfoScreen(SpriteFont GameFont, int Tier, Player localplayer)
        {
            TransitioningTonewStickers = false;
            ConfirmationScreenACtive = false;
            lerperforbuttons = new LerpHandler_Float();
            lerper = new LerpHandler_Float();
            tutbox = new TutorialBox();
            TierSelectedForTrade = Tier;
            tutbox.SetUpTutorial(AllGameText.ConfirmTradeIn, GameFont, ActiveTutorialMode.None, true, new Vector2(100, 100), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX",
                3, false);
            // ConfirmationScreenACtive is already false at this point, so only the first-step
            // buttons are built.
            SetUpConfirmButtons(localplayer, GameFont);
            Exiting = false;
            confirmationscreen = new TradeUpConfirmation();
        }
        void SetUpConfirmButtons(Player localplayer, SpriteFont GameFont)
        {
            // The buttons are rebuilt from scratch on each call, so the second step starts with
            // fresh button state.
            confiamcancelbtns = new Shop_Purchase_CancelButtons();
            confiamcancelbtns.setUpNewPurchaseCancel(true, false, localplayer, 680);
            confiamcancelbtns.SwapButtonsToConfirmCancel();
            // The caller must set ConfirmationScreenACtive before calling; when it is true, the
            // buttons switch to trade-up mode and the box is reset to the second prompt with the
            // error frame style.
            if (ConfirmationScreenACtive)
            {
                confiamcancelbtns.SetTioTradeUp();
                tutbox.SetUpTutorial(AllGameText.ConfirmTradeIn2, GameFont, ActiveTutorialMode.None, true, new Vector2(100, 100), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX",
                    3, false);
                tutbox.paragraph.ff_frame.SetForError();
            }
        }
        public bool UpdateTradeUpBox(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, SpriteFont GameFont, Game1 Game1Instance, rev_StickerSetFrame[,] stickerset_frames)
        {
            bool LetMeGO = false;
            tutbox.UpdateTutorialBox(DeltaTime);
            lerper.UpdateLerpHandler(DeltaTime);
            lerperforbuttons.UpdateLerpHandler(DeltaTime);
            // While the new-sticker view runs, input goes only to it and this method keeps
            // returning false.
            if (!TransitioningTonewStickers)
            {
                ButtonResult result;
                confiamcancelbtns.UpdateShop_Purchase_CancelButtons(MultiTouchTapArray, DeltaTime, out result, localplayer, Vector2.Zero);
                // Results are ignored once Exiting is set, so a tap during the slide-off cannot
                // trigger a trade or restart the lerp.
                if (result != ButtonResult.N_A && !Exiting)
                {
                    if (ConfirmationScreenACtive == true)
                    {
                        if (result == ButtonResult.PurchaseScreeb_Confirm)
                        {
                            // Loops over StickerCollectionSizeCheck.Width by Height, so
                            // stickerset_frames must be at least that size; each frame flagged
                            // SelectedForTradeUp is traded in for the player.
                            for (int i = 0; i < StickerCollectionSizeCheck.Width; i++)
                            {
                                for (int j = 0; j < StickerCollectionSizeCheck.Height; j++)
                                {
                                    if (stickerset_frames[i, j].SelectedForTradeUp)
                                    {
                                        stickerset_frames[i, j].TradeIn(localplayer);
                                    }
                                }
                            }
                            // Starts the shared static lerper with 2048; this class then advances
                            // it each frame in the transition branch below.
                            TradeUpController.VerticalLerperForSelectedSetInTradeUpScreen.SetLerp(false, 2048, 00, 1);

                            newstickers = new NewStickerCount_RemoveMonsters(TierSelectedForTrade, localplayer);
                            StickerCollectedDuringCurrentTower.GivePlayerStickersFromRedemtion(TierSelectedForTrade);
                            // From here on, UpdateTradeUpBox only updates the new-sticker view and
                            // the shared lerper.
                            TransitioningTonewStickers = true;
                            LerpOff();
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                            Exiting = false;

                        }
                        else if (result == ButtonResult.PurchaseScreen_Cancel)
                        {
                            LerpOff();
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                        }
                    }
                    else
                    {
                        if (result == ButtonResult.PurchaseScreeb_Confirm)
                        {
                            confirmationscreen = new TradeUpConfirmation();
                            // The flag is set before SetUpConfirmButtons so that call builds the
                            // second-step buttons and text.
                            ConfirmationScreenACtive = true;
                            SetUpConfirmButtons(localplayer, GameFont);
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                        }
                        else if (result == ButtonResult.PurchaseScreen_Cancel)
                        {
                            LerpOff();
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                        }
                    }
                }

                // LerpOff passes -1024 and 1024, so these thresholds wait until both parts have
                // slid almost all the way before the screen reports that it can close.
                if (Exiting && lerperforbuttons.Value > 1000 && lerper.Value < -1000)
                {
                    LetMeGO = true;
                    Game1.CancelNextTapRelease = false;
                }
            }
            else
            {
                newstickers.UpddateNewStickers(DeltaTime, MultiTouchTapArray,  localplayer, Game1Instance);
                TradeUpController.VerticalLerperForSelectedSetInTradeUpScreen.UpdateLerpHandler(DeltaTime);
            }

            
            return LetMeGO;
        }

        public void LerpOff()
        {
            Exiting = true;
            lerper.SetLerp(false, -1024, 0, 3);
            lerperforbuttons.SetLerp(false, 1024, 0, 3);
        }

        public void DrawTradeUpBox(SpriteBatch pointspritebatchtoplayer, Texture2D HUDSheet, SpriteFont GameFont, Texture2D SpriteSheet)
        {
            // Both parts are drawn at their lerper offsets, which is what makes the slide started
            // by LerpOff visible.
            tutbox.DrawTutorialBox(GameFont, pointspritebatchtoplayer, HUDSheet, new Vector2(0, lerper.Value));
            confiamcancelbtns.DrawShop_Purchase_CancelButtons(pointspritebatchtoplayer, GameFont, SpriteSheet, new Vector2(0, lerperforbuttons.Value));
            if (TransitioningTonewStickers)
            {
                // The new-sticker view is drawn over the box and buttons once the trade has gone
                // through.
                newstickers.DrawNewStickers(pointspritebatchtoplayer, SpriteSheet, GameFont, HUDSheet);
            }
        }
    }
}
