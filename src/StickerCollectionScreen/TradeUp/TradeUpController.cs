using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.StickerCollectionScreen.TradeUp
{
    /// <summary>
    /// Runs a trade-in on the sticker screen: the unselected sets slide 2048 units down out of
    /// view while the trade-in box asks twice for confirmation, and slide back when it closes.
    /// </summary>
    class TradeUpController
    {
        internal static bool TradeUpIsActive;
        internal static LerpHandler_Float VerticalLerperForTradeUpScreen = new LerpHandler_Float();
        internal static LerpHandler_Float VerticalLerperForSelectedSetInTradeUpScreen = new LerpHandler_Float();

        TradeUpInfoScreen tradeupinfoscreen;

        /// <summary>
        /// The statics are shared by the sticker frames, so a new sticker screen starts them
        /// closed and at rest.
        /// </summary>
        public TradeUpController()
        {
            TradeUpIsActive = false;
            VerticalLerperForTradeUpScreen.SetLerp(true, 0, 0, 1);
            VerticalLerperForSelectedSetInTradeUpScreen.SetLerp(true, 0, 0, 1);
        }

        /// <summary>
        /// Opens the trade-in box for the selected set's tier (its first index). Does nothing when
        /// no set is selected.
        /// </summary>
        public void ActvateRedemtion(rev_StickerSetFrame[,] stickerset_frames, SpriteFont GameFont, Player localplayer)
        {
            int Tier = -1;
            for (int i = 0; i < stickerset_frames.GetLength(0); i++)
            {
                for (int j = 0; j < stickerset_frames.GetLength(1); j++)
                {
                    if (stickerset_frames[i, j].SelectedForTradeUp)
                    {
                        Tier = i;
                    }
                }
            }

            if (Tier < 0)
            {
                return;
            }

            tradeupinfoscreen = new TradeUpInfoScreen(GameFont, Tier, localplayer);
            TradeUpIsActive = true;
            VerticalLerperForTradeUpScreen.SetLerp(false, 2048, 0, 1);
        }

        /// <summary>
        /// True on the frame the trade-in box has finished closing.
        /// </summary>
        public bool UpdateTradeUpController(float DeltaTime, Game1 Game1Instance, Vector2[] MultiTouchTapArray, Player localplayer, SpriteFont GameFont, rev_StickerSetFrame[,] stickerset_frames)
        {
            VerticalLerperForTradeUpScreen.UpdateLerpHandler(DeltaTime);
            if (!TradeUpIsActive)
            {
                return false;
            }

            if (tradeupinfoscreen.UpdateTradeUpBox(DeltaTime, MultiTouchTapArray, localplayer, GameFont, Game1Instance, stickerset_frames))
            {
                TradeUpIsActive = false;
                tradeupinfoscreen = null;
                VerticalLerperForTradeUpScreen.SetLerp(false, 0, 0, 1);
                return true;
            }
            return false;
        }

        public void DrawTradeUpController(SpriteBatch pointspritebatchtoplayer, Texture2D HUDSheet, SpriteFont GameFont, Texture2D SpriteSheet)
        {
            if (tradeupinfoscreen != null)
            {
                tradeupinfoscreen.DrawTradeUpBox(pointspritebatchtoplayer, HUDSheet, GameFont, SpriteSheet);
            }
        }
    }
}
