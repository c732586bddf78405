/*
 * Runs a confirm/cancel dialog for a cryo freeze, unfreeze or swap.
 * ActivateCryoConfirmationManager resets the result and creates the slide lerp and the button
 * pair, so it must run before UpdateCryoConfirmationManager or DrawCryoConfirmationManager, which
 * both use those objects. Update reads the button result and drives the exit slide, returning true
 * once the dialog has slid away. Draw renders up to four text lines offset by the lerp value. When
 * an unfreeze or swap would reduce the monster's level and HP, a flashing warning is drawn and a
 * SwitchHeroDisplay supplies the text lines.
 */
namespace PrilaTro.ShopInterirors.CryoBuilding
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    internal class CryoConfirmationManager : GameObject
    {
        #region Fields

        /// <summary>
        /// Set true by activation and cleared by Update when the exit slide has finished; the
        /// caller can use it to decide whether to keep updating and drawing the dialog.
        /// </summary>
        public bool IsActive;
        private Shop_Purchase_CancelButtons confirmcancelbuttons;
        private LerpHandler_Float lerper;
        /// <summary>
        /// Created only when the nerf warning is needed; Draw reads it only while
        /// IsShowingConfirmNerfMonster is true, so it may stay null otherwise.
        /// </summary>
        public SwitchHeroDisplay switchherodisplay;
        /// <summary>
        /// Stops a second button result from being handled while the dialog slides out.
        /// </summary>
        private bool Exiting;
        /// <summary>
        /// Read by the caller after Update returns true: false on cancel, true for any other button
        /// result.
        /// </summary>
        public bool DidConfirmPurchase;
        public bool IsShowingConfirmNerfMonster;

        #endregion

        #region Constructors and Destructors

        public CryoConfirmationManager()
        {
            this.IsActive = false;
        }

        #endregion

        #region Public Methods and Operators

        public void ActivateCryoConfirmationManager(Player localplayer, FreezeButton freezebutton, int SelectedLocalPlayerID, int SelectedMonsterToDefrostID)
        {
            // Resets the result and exit flags so one instance can be reused for several
            // confirmations.
            this.DidConfirmPurchase = false;
            this.SetAlpha(false, 0.2f, 0f, 0.8f);
            this.Exiting = false;
            this.lerper = new LerpHandler_Float();
            this.lerper.SetLerp(true, 0f, -768f, 3f);
            this.confirmcancelbuttons = new Shop_Purchase_CancelButtons();
            this.confirmcancelbuttons.setUpNewPurchaseCancel(true, false, localplayer, 680f);
            this.confirmcancelbuttons.SwapButtonsToConfirmCancel();
            this.IsActive = true;
            this.IsShowingConfirmNerfMonster = false;
            // The nerf warning applies only to unfreeze and swap; a plain freeze never shows it.
            if (freezebutton.IsUnfreeze || freezebutton.IsSwap)
            {
                if (SwitchHeroDisplay.IsPlayerTryingToSwapHero_andMonsterWillBenerfed(localplayer, SelectedLocalPlayerID, SelectedMonsterToDefrostID))
                {
                    this.IsShowingConfirmNerfMonster = true;
                    this.switchherodisplay = new SwitchHeroDisplay();
                }
            }
        }

        public bool UpdateCryoConfirmationManager(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, SpriteFont GameFont, FreezeButton freezebutton)
        {
            bool BreakFromUpdate = false;

            ButtonResult br;
            // Both branches call Exit, which sets Exiting, so any further results during the
            // slide-out are ignored.
            if (this.confirmcancelbuttons.UpdateShop_Purchase_CancelButtons(MultiTouchTapArray, DeltaTime, out br, localplayer, Vector2.Zero))
            {
                if (!this.Exiting)
                {
                    if (br == ButtonResult.PurchaseScreen_Cancel)
                    {
                        this.DidConfirmPurchase = false;
                        this.Exit();
                    }
                    else
                    {
                        this.DidConfirmPurchase = true;
                        this.Exit();
                    }
                }
            }

            this.lerper.UpdateLerpHandler(DeltaTime);
            if (this.Exiting == true)
            {
                // Finishing needs Exiting, a negative target as set by Exit, and Value matching
                // that target exactly, so Update returns true once the slide-out completes.
                if (this.lerper.TargetValue < 0f)
                {
                    if (this.lerper.Value == this.lerper.TargetValue)
                    {
                        this.IsActive = false;
                        BreakFromUpdate = true;
                    }
                }
            }

            return BreakFromUpdate;
        }

        #endregion

        #region Methods

        private void Exit()
        {
            this.Exiting = true;
            this.lerper.SetLerp(false, -768f, 0f, 4f);
            this.SetAlpha(true, 0.2f, 0f, 0f);
        }

        public void DrawCryoConfirmationManager(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, FreezeButton freezebutton)
        {
            // Only the vertical lerp value is used, so all text slides up and down together.
            Vector2 LerperOffsetOnly = new Vector2(0, this.lerper.Value);

            ScreenFade.ForceDrawFade(pointspritebatchtoplayer, SpriteSheet, 0.8f, Vector2.Zero);

            // A single space keeps unused lines blank; for example, Line4 stays blank for a swap.
            string Line1 = " ";
            string Line2 = " ";
            string Line3 = " ";
            string Line4 = " ";
            if (freezebutton.IsSwap)
            {
                Line1 = TransitionalText.Swap01 + " " + freezebutton.FrozenMonsterName;
                Line2 = TransitionalText.Swap03 + " " + freezebutton.MonsterThatCanBeFrozenName;
                Line3 = TransitionalText.SwapFree;
            }
            else if (freezebutton.IsUnfreeze)
            {
                Line1 = TransitionalText.Swap01 + " " + freezebutton.FrozenMonsterName;
                Line2 = TransitionalText.UnfreezeSpaceAvailable03 + " " + freezebutton.HeroName + "'s" + TransitionalText.UnfreezeSpaceAvailable04;
                Line3 = TransitionalText.SwapFree2;
                Line4 = TransitionalText.SwapFree22;
            }

            if (this.IsShowingConfirmNerfMonster == true)
            {
                TextFunctions.DrawJustifiedText("Warning!!", 5, new Vector2(512f, 60f) + LerperOffsetOnly, Color.Red, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatchtoplayer, true, true);
                TextFunctions.DrawJustifiedText("Monster Will Have Level amd HP Reduced!", 4, new Vector2(512f, 120f) + LerperOffsetOnly, Color.Red, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatchtoplayer, true, true);

                // When the warning is shown, these strings replace whatever the swap or unfreeze
                // branch built above.
                this.switchherodisplay.SetStrings(out Line1, out Line2, out Line3, out Line4);
            }

            TextFunctions.DrawJustifiedText(Line1, 5, new Vector2(512f, 180f) + LerperOffsetOnly, Color.White, 1f, GameFont, pointspritebatchtoplayer, true, true);
            TextFunctions.DrawJustifiedText(Line2, 5, new Vector2(512f, 230f) + LerperOffsetOnly, Color.White, 1f, GameFont, pointspritebatchtoplayer, true, true);
            TextFunctions.DrawJustifiedText(Line3, 4, new Vector2(512f, 330f) + LerperOffsetOnly, Color.White, 1f, GameFont, pointspritebatchtoplayer, true, true);
            TextFunctions.DrawJustifiedText(Line4, 4, new Vector2(512f, 380f) + LerperOffsetOnly, Color.White, 1f, GameFont, pointspritebatchtoplayer, true, true);

            // While the lerp is heading to 0, the buttons stay fixed; otherwise they slide off
            // with the text.
            if (this.lerper.TargetValue == 0)
            {
                LerperOffsetOnly = Vector2.Zero;
            }

            this.confirmcancelbuttons.DrawShop_Purchase_CancelButtons(pointspritebatchtoplayer, GameFont, SpriteSheet, LerperOffsetOnly);
        }
        #endregion

    }
}
