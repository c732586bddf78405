/*
 * Shows the player's uncut dice count inside a frame, with an animated dice icon. Call
 * setupUncutDiceVuewer before updating or drawing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    class UncutDice_Viewer
    {
        FF_Frame ff_frame;

        UncutDice uncutdice = new UncutDice();

        /// <summary>
        /// Each of these constants moves one element up from its base y position.
        /// </summary>
        const int samTitleOffsetY = 6;
        const int samFrameOffsetY = 20;
        const int samDiceOffsetY = 30;
        public UncutDice_Viewer()
        {


        }

        public void setupUncutDiceVuewer()
        {
          

            uncutdice.SetUpUncutDice();
            // The dice sits at 43% of the reference width and y = 180.
            uncutdice.vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.43f, 210-samDiceOffsetY);
            uncutdice.scale = 3.5f * Game1.ScreenRationReductionMultiplier.Y;

            ff_frame = new FF_Frame(new Vector2(350, 88), new Vector2(Game1.ReferenceScreenRes.X - 440, 185-samFrameOffsetY), 1);

        }


        public void UpdateUncutDiceViewer(float DeltaTime)
        {
            uncutdice.UpdateUncutDice(DeltaTime);

        }

        public void DrawUncutDiceViewer(SpriteBatch pointspritebatch, Vector2 Offset, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont)
        {
            ff_frame.DrawFF_Frame(pointspritebatch, HUDSheet, 1, Offset);
            TextFunctions.DrawJustifiedText(AllGameText.UncutDice, 4f, new Vector2(Game1.ReferenceScreenRes.X * 0.6f, 120- samTitleOffsetY) + Offset, Color.White, 1f, GameFont, pointspritebatch, false, true);

            // When the count is zero, it is drawn in red with an alpha taken from a shared
            // flashing colour, so it blinks.
            if (Player.UncutDiceCount == 0)
            {
                TextFunctions.DrawJustifiedText(AllGameText.CaptureDice_X + Player.UncutDiceCount, 4f, new Vector2(Game1.ReferenceScreenRes.X * 0.75f, 120 - samTitleOffsetY) + Offset, Color.Red, CharacterSelect.FastFlashingForSelect.fRed, GameFont, pointspritebatch, false, false);
            }
            else
            {
                TextFunctions.DrawJustifiedText(AllGameText.CaptureDice_X + Player.UncutDiceCount, 4f, new Vector2(Game1.ReferenceScreenRes.X * 0.75f, 120 - samTitleOffsetY) + Offset, Color.White, 1f, GameFont, pointspritebatch, false, false);
            }

            uncutdice.DrawUncutDice(pointspritebatch, Offset, SpriteSheet);
                
        }
    }
}
