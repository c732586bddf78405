/*
 * Runs the freeze-more buttons on the reveal screen and the dice-freezing purchase page that
 * slides over them. A press on the buttons creates a fresh purchase page and starts its slide.
 * While the page is shown, one shared vertical offset moves both the buttons and the page. When
 * the page reports it is done, the offset slides back and the page is hidden once the offset is
 * nearly zero. UpdateMoreDiceManager sets the offset that DrawMoreDiceManager uses.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using PrilaTro.PVP_Mode.BuyMoreFrozenDice;

namespace PrilaTro.PVP_Mode.TrophyDiceProgressReveal
{
    class RevealManager_BuyMoreFrozenManager
    {
        FreezeMoreButtons freezemorebtns;

        bool ShowingBuyScreen;

        /// <summary>
        /// Created only in ActivateBuyScreen and used only while ShowingBuyScreen is true, so it is
        /// null before the first press.
        /// </summary>
        public LerpHandler_Float verticallerper;

        FreezeDicePurchaseScreen DiceFreezingBuyScreen;

        public Vector2 OffsetForBuyPage;
        public RevealManager_BuyMoreFrozenManager(Player localplayer)
        {
            freezemorebtns = new FreezeMoreButtons(localplayer);
            
            ShowingBuyScreen = false;

            Metrics.iap_Transactions.SetLocation(10);
        }

        public bool UpdateMoreDiceManager(Vector2[] MultiTouchTapArray, float DeltaTime, Player localplayer, SpriteFont GameFont,
            Vector2[] multiTouchTouchLocations, out bool ResetText, DiceGrid dicegrid, RevealTextController textcontroller)
        {
            bool VSremoteletterstate = false;
            bool btnpressed = false;

            ResetText = false;

            if (ShowingBuyScreen)
            {
                VSremoteletterstate = false;
                verticallerper.UpdateLerpHandler(DeltaTime);

                OffsetForBuyPage = new Vector2(0, verticallerper.Value);

                // The page is placed one screen height above the offset. An offset equal to the
                // screen height puts the page at its own position, and an offset of 0 puts it a
                // full screen above.
                bool freezelogic = DiceFreezingBuyScreen.UpdatePurchaseSCreen(DeltaTime,  MultiTouchTapArray, multiTouchTouchLocations,
                    localplayer, GameFont, new Vector2(0, OffsetForBuyPage.Y-Game1.ReferenceScreenRes.Y), 
                     dicegrid, textcontroller);


                // The target check makes the closing slide start only once, and ResetText is true
                // only on that frame.
                if (freezelogic && verticallerper.TargetValue != 0)
                {
                    verticallerper.SetLerp(false, 0, 0, 3);
                    ResetText = true;
                }

                if (verticallerper.TargetValue == 0)
                {
                    // The page is hidden once the closing slide is within 5 of zero.
                    if (verticallerper.Value < 5)
                    {
                        ShowingBuyScreen = false;
                    }
                }

            }
            else
            {
                OffsetForBuyPage = Vector2.Zero;
            }

            // The buttons still update while the page is shown, but their result is then forced to
            // false.
            VSremoteletterstate = freezemorebtns.UpdateFreezeMoreButtons(MultiTouchTapArray, DeltaTime, localplayer, GameFont, out btnpressed, ShowingBuyScreen);

            if (ShowingBuyScreen)
            {
                Shop_Purchase_CancelButtons.blockBackButton = false;
                VSremoteletterstate = false;
            }
            else
            {
                if (btnpressed)
                {
                    VSremoteletterstate = false;
                    ActivateBuyScreen(GameFont, localplayer);
                        // The frozen dice in the grid are matched as the page opens.
                        dicegrid.SetFrozenDiceToMatch();
                    
                }
            }
            // False whenever the purchase page is shown or was just opened; otherwise the buttons'
            // own result.
            return VSremoteletterstate;
        }

        private void ActivateBuyScreen(SpriteFont GameFont, Player localplayer)
        {
            DiceFreezingBuyScreen = new FreezeDicePurchaseScreen(GameFont, localplayer);

            ShowingBuyScreen = true;

            verticallerper = new LerpHandler_Float();
            verticallerper.SetLerp(true, Game1.ReferenceScreenRes.Y, 0, 3);
        }


        public void DrawMoreDiceManager(Texture2D SpriteSheet, SpriteFont GameFont, SpriteBatch pointspritebatch,
            Texture2D HUDSheet, Player localplayer)
        {
            freezemorebtns.DrawFreezeMoreButtons(pointspritebatch, SpriteSheet, GameFont, OffsetForBuyPage);

            if (ShowingBuyScreen)
            {
                DiceFreezingBuyScreen.DrawPurchaseScreen(GameFont, pointspritebatch, HUDSheet, SpriteSheet, new Vector2(0, OffsetForBuyPage.Y - Game1.ReferenceScreenRes.Y),
                    localplayer);
            }
        }
    }
}
