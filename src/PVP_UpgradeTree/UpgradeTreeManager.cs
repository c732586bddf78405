/*
 * Runs the PVP upgrade tree screen: a drag-scrollable arrangement of entries, a trophy dice stack
 * and a back button. Each update applies a spring-limited vertical drag to a stored offset and
 * passes that offset plus the screen's horizontal slide to the arrangement. Whenever the
 * arrangement reports a change, it is rebuilt so entry states are recomputed. A true return means
 * the player is leaving through the back button.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.PVP_UpgradeTree
{
    class UpgradeTreeManager
    {
        TrophyDiceStacker StackOfTrophyDice;
        UpgradeArrangement UpgradeTree;
        BackOKButton backOKButton;
        bool ReadyToMakeButton;

        /// <summary>
        /// Accumulated scroll; it survives arrangement rebuilds, so the view does not jump after a
        /// purchase.
        /// </summary>
        Vector2 DragOffset;
        public UpgradeTreeManager(Player localplayer)
        {
            UpgradeTree = new UpgradeArrangement();
            UpgradeTree.SetUpUpgradeArrangment(localplayer);
            StackOfTrophyDice = new TrophyDiceStacker();
            StackOfTrophyDice.SetUpTrophyDiceForStack();

            backOKButton = new BackOKButton(localplayer);
            DragOffset = Vector2.Zero;
        }

        public bool UpdateTreeManager(float DeltaTime, float LerperValue, Vector2[] MultiTouchTapArray, Player localplayer, bool DragActive, Vector2 DragVectorThisFrame, Vector2[] MultiTouchReleaseTapArray, SpriteFont GameFont)
        {
            bool RETURNVALUE = false;

            // The spring step is added to the running offset; the 0 to 1900 range is stretched by
            // the screen ratio.
            float
             SpringForce = SpringDrag.UpdateSpringyDrag(DragActive, DragVectorThisFrame.Y, 150, 0, 1900 * Game1.ScreenRatioUpwardsMultiplier.Y, DragOffset.Y, true);
            DragOffset.Y += SpringForce;
            StackOfTrophyDice.UpdateTrophyDiceStack(DeltaTime);
            Vector2 Vertical_LerpXVector = new Vector2(LerperValue, 0);
            if (UpgradeTree.UpdateArrangement(DeltaTime, MultiTouchTapArray, DragOffset + Vertical_LerpXVector, MultiTouchReleaseTapArray, GameFont, localplayer))
            {
                // Entries compute their status only when constructed, so a fresh arrangement is
                // needed to show a purchase.
                UpgradeTree = new UpgradeArrangement();
                UpgradeTree.SetUpUpgradeArrangment(localplayer);
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
            }
            if (backOKButton != null)
            {
                RETURNVALUE = backOKButton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
                // The hardware back key counts only when not already marked as at the hunting
                // grounds, and only if the button permits it.
                if (localplayer.playerinput.BackbuttonPressed == true && HuntingGrounds_RoundSelectMode.isAtHuntingGrounds == false)
                {
                    RETURNVALUE = TestButton.canPressBackButton(backOKButton);
                }
                if (RETURNVALUE == true)
                {
                    localplayer.playerinput.BackbuttonPressed = false;
                    HuntingGrounds_RoundSelectMode.isAtHuntingGrounds = true;
                }
            }
            
            if(RETURNVALUE == true)
            {
                localplayer.playerinput.BackbuttonPressed = false;
                HuntingGrounds_RoundSelectMode.isAtHuntingGrounds = true;
                // Leaving also slides the arrangement's status bar off screen.
                UpgradeTree.ministatusbar.LerpOffScreen();
            }

            return RETURNVALUE;
        }

        public void DrawTreeManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, float LerperValue, SpriteBatch pointspritebatchtoplayer, Texture2D HUDSheet, Player localplayer)
        {
            Vector2 Vertical_LerpXVector = new Vector2(LerperValue, 0);

            // The dice stack scrolls with the tree; -48 + 48 times the ratio is 0 at ratio 1 and
            // 24 at ratio 1.5.
            StackOfTrophyDice.DrawTrophyDice(pointspritebatch, SpriteSheet, pointspritebatchtoplayer, DragOffset + new Vector2(Vertical_LerpXVector.X, Vertical_LerpXVector.Y - 48f + 48f * Game1.ScreenRatioUpwardsMultiplier.Y));

            UpgradeTree.DrawArrangement(pointspritebatch, HUDSheet, GameFont, DragOffset + Vertical_LerpXVector, SpriteSheet, Vertical_LerpXVector, localplayer);

            if (backOKButton != null)
            {
                // Drawn on the overlay batch with only the horizontal slide, so it stays fixed
                // while the tree scrolls.
                backOKButton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, Vertical_LerpXVector);
            }
        }

        /// <summary>
        /// The threshold is the per-tier cost times the progress, which is the dice need of the
        /// next unbought tier; with progress 0 it is 0, so the result is then always true. Only the
        /// first two ladders are checked.
        /// </summary>
        internal static bool TreeHasNewThingsToBy()
        {
            bool _treeHasNewThingsToBy = false;

            if(Player.TrophyDiceCount >= GameBalanceStats.PVP_UpgradeTreeTrophyDiceCostPerTeir * Player.Progress_PVP_Tree_Ladder0)
            {
                _treeHasNewThingsToBy = true;
            }

            if (Player.TrophyDiceCount >= GameBalanceStats.PVP_UpgradeTreeTrophyDiceCostPerTeir * Player.Progress_PVP_Tree_Ladder1)
            {
                _treeHasNewThingsToBy = true;
            }

            return _treeHasNewThingsToBy;
        }
    }
}
