/*
 * Slides a "select party" prompt vertically in and out. A float lerper holds a Y offset that is
 * added to the text's position, and the two lerp methods retarget it. Update and draw only advance
 * and show the prompt once the first area has more than one completed level.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro
{
    class LevelSelect
    {
        public LevelSelect()
        {

        }
    }

    class LevelSelect_SelectPartyMessage : GameObject
    {
        LerpHandler_Float lerper;
        float lerperOffscreenPosition = -512;
        public LevelSelect_SelectPartyMessage()
        {
            lerper = new LerpHandler_Float();
            // Only the target is set here, so Value keeps its default 0, and the first updates
            // ease it toward -512, off screen.
            lerper.SetLerp(false, lerperOffscreenPosition, lerperOffscreenPosition, 3);

            DrawRect = Game1.WhitePixelRect;
            SetDrawOriginToCentre();
        }


        public void LerpOnNewMessage()
        {
            // Snaps the offset to -512 and eases it back to 0, which puts the text at y 145.
            lerper.SetLerp(true, 0, lerperOffscreenPosition, 2);
            SetAlpha(false, 0.2f, 0, 1);
        }

        public void LerpOffMessage()
        {
            SetAlpha(true, 0.2f, 0, 0);
            // The offset is not reset, so the slide-out starts from wherever the slide-in reached.
            lerper.SetLerp(false, lerperOffscreenPosition, 0, 3);
        }

        public void Update_SelectPartyMessage(float DeltaTime)
        {
            if (Player.CompletedLevelsPerArea[0] > 1)
            {
                UpdateColours(DeltaTime);

                lerper.UpdateLerpHandler(DeltaTime);
            }
        }

        /// <summary>
        /// Draw Select Party Message - Select Party to play Game/Edit Party'
        /// </summary>
        /// <param name="pointspriteatch"></param>
        /// <param name="SpriteSheet"></param>
        /// <param name="GameFont"></param>
        public void Draw_SelectPartyMessage(SpriteBatch pointspriteatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            if (Player.CompletedLevelsPerArea[0] > 1)
            {
                TextFunctions.DrawJustifiedText(AllGameText.SelectPartyMessage_TapCustomise, 4 * Game1.ScreenRationReductionMultiplier.Y, new Vector2((int)(233), 145 + lerper.Value), Color.White, 0.7f * fAlpha, GameFont, pointspriteatch, true, true);
            }
        }
    }
}
