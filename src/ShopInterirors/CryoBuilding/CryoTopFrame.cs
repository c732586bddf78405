/*
 * Draws a blue frame across the top of the screen with a narrower block below its left edge, each
 * filled with a half-alpha black panel inset to leave a border. The caller's LerpOnValue stretches
 * the top bar's height and moves the lower block and the inner panel down with it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.ShopInterirors.CryoBuilding
{
    class CryoTopFrame:GameObject
    {

        public CryoTopFrame() {
            this.DrawRect = Game1.WhitePixelRect;
           

        }

        public void DrawCryoTopFrame(SpriteBatch pointspritebatch, Texture2D SpriteSheet, float LerpOnValue) {

            float ExtraPartOfFrameEdge = 5;
            // The vertical inset is scaled by the screen ratio; with a multiplier of 1 and
            // LerpOnValue of 0, the black panel sits 5 units in on each side and is 190 tall
            // inside the 200 bar.
            float ExtraPartOfFrameEdgeY = ExtraPartOfFrameEdge * Game1.ScreenRatioUpwardsMultiplier.Y;

            this.SetAlpha(false, 0.1f, 0.9f, 0.9f);

            const float FrameHeight = 200;

            const int FrameWidthBottom = 350;
            this.SetAllColours(FramedButton.MainButtonColourBlue.X, FramedButton.MainButtonColourBlue.Y, FramedButton.MainButtonColourBlue.Z);
            this.Draw(pointspritebatch, SpriteSheet, this.vLocation, new Vector2(Game1.ReferenceScreenRes.X, FrameHeight + LerpOnValue), 0, true, Game1.WhitePixelRect, this.fAlpha, this.GetColour());
            // The lower block is 350 wide and 1.5 times the frame height (300 units), starting
            // where the top bar ends.
            this.Draw(pointspritebatch, SpriteSheet, this.vLocation + new Vector2(0, FrameHeight + LerpOnValue), new Vector2(FrameWidthBottom, FrameHeight*1.5f), 0, true, Game1.WhitePixelRect, this.fAlpha, this.GetColour());

            this.Draw(pointspritebatch, SpriteSheet, this.vLocation + new Vector2(ExtraPartOfFrameEdge, ExtraPartOfFrameEdgeY + LerpOnValue), new Vector2(Game1.ReferenceScreenRes.X - (ExtraPartOfFrameEdge * 2), FrameHeight - (ExtraPartOfFrameEdgeY * 2)), 0, true, Game1.WhitePixelRect,this.fAlpha * 0.5f, Color.Black);
            this.Draw(pointspritebatch, SpriteSheet, this.vLocation + new Vector2(0, FrameHeight + LerpOnValue) + new Vector2(ExtraPartOfFrameEdge, -ExtraPartOfFrameEdgeY), new Vector2(FrameWidthBottom - (ExtraPartOfFrameEdge * 2), FrameHeight*1.5f), 0, true, Game1.WhitePixelRect, this.fAlpha * 0.5f, Color.Black);
        }

    }
}
