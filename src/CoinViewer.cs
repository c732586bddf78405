/*
 * Shows the player's coin total in a framed HUD panel with an animated coin icon and an add
 * button, and reports when that button is pressed. The constructor creates nothing, so
 * SetUpCoinViewer must run before UpdateCoinViewer or DrawCoinViewer. A static tutorial flag,
 * shared by every instance, both discards the button's result and hides the button.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro
{
    class CoinViewer
    {

        FF_Frame ff_frame;
        Coins coin;
        FramedButton CoinsButton;
        /// <summary>
        /// Being static, setting this affects every CoinViewer at once; SetUpCoinViewer resets it
        /// to false.
        /// </summary>
        internal static bool DisableCoinAddForTutorial = false;

        public CoinViewer()
        {

        }

        /// <summary>
        /// Calling this again replaces the frame, coin and button and clears the tutorial flag.
        /// </summary>
        public void SetUpCoinViewer(Player localplayer)
        {

            ff_frame = new FF_Frame(new Vector2(100f, 45f), new Vector2(Game1.ReferenceScreenRes.X - 190f, 70f), 1);
            coin = new Coins(2000);
            coin.StaticCoin = true;
            coin.bActive = true;
            coin.scale = 6 * Game1.ScreenRationReductionMultiplier.Y;
            coin.AnimationSpeed = .07f;
            coin.vLocation = new Vector2(300f, 96f);
            CoinsButton = new FramedButton(ButtonResult.OK, new Vector2(850f, 45f), false, 0, 1, false, 0, false, false, false, false, localplayer);
            CoinsButton.SetButtonText(false, AllGameText.CoinViewer_Add, string.Empty);
            CoinsButton.DrawRect.Width = 30;
            CoinsButton.scale = 3.2f;
            DisableCoinAddForTutorial = false;
        }


        public bool UpdateCoinViewer(float DeltaTime, Vector2 [] MultiTouchTapArray, Player localplayer, Vector2 Offset)
        {
            coin.UpdateCoins(DeltaTime, false, MultiTouchTapArray, localplayer);

            // The button is always updated, even when disabled, and uses the same 35-pixel
            // downward shift as drawing so its hit area matches where it appears.
            bool BuyCoinButton = CoinsButton.UpdateButton(MultiTouchTapArray, DeltaTime, Offset + new Vector2(0, 35f));

            if (DisableCoinAddForTutorial)
            {
                BuyCoinButton = false;
            }

            return BuyCoinButton;
        }

        public void DrawCoinViewer(SpriteBatch pointspritebatch, Vector2 Offset, Texture2D SpriteSheet, Player localplayer, SpriteFont GameFont, Texture2D HUDSheet)
        {

            ff_frame.DrawFF_Frame(pointspritebatch, HUDSheet, 1f, Offset);
            coin.DrawCoins(pointspritebatch, SpriteSheet, true, Offset + new Vector2(0, 10f));
            // The text sits at the coin's location shifted by (80, -30), so (380, 66) before
            // Offset.
            TextFunctions.DrawTextWithDropShadow(AllGameText.CoinViewer_CoinsCollected + localplayer.Coins, 4, coin.vLocation + Offset + new Vector2(80f, -30f), Color.White, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, false, false);
            if (!DisableCoinAddForTutorial)
                CoinsButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset + new Vector2(0, 35f));
        }
    
    }
}
