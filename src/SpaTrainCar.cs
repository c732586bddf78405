/*
 * Draws the spa train car and a separate mask sprite from the dungeon tile sheet. Both are
 * anchored to the caller's train position plus StaminaSpaController.HorizontalTraingOffsetForSpa,
 * so they move with the spa slide. The two sprites have separate draw methods, so a caller can
 * draw other sprites between them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro
{
    class SpaTrainCar : GameObject
    {
        GameObject Mask;

        public SpaTrainCar()
        {

            DrawRect = new Rectangle(0, 552, 99, 42);

            Mask = new GameObject();
            Mask.DrawRect = new Rectangle(103, 553, 19, 40);
        }

        public void DrawSpaTrainBehindCharacter(SpriteBatch pointspritebatch, Texture2D DungeonTiles, Vector2 TrainPos, float TrainScale)
        {
            // -- SPA TRAIN CAR -- //
            DrawOrigin.Y = DrawRect.Height;
            // The origin is on the bottom edge and 174 pixels past the right edge, so the car is
            // drawn to the left of TrainPos.
            DrawOrigin.X = DrawRect.Width + 174;
            Draw(pointspritebatch, DungeonTiles, TrainPos + new Vector2(StaminaSpaController.HorizontalTraingOffsetForSpa, 0), TrainScale, 0, true);
        }

        public void DrawSpaTrainMaskCharacter(SpriteBatch pointspritebatch, Texture2D DungeonTiles, Vector2 TrainPos, float TrainScale)
        {
            // Origin Y 41, counted from the mask's top row 553, is sheet row 594, the same row as
            // the car's origin (552 + 42), so both sprites share a baseline. Origin X 186, against
            // the car's 273, puts the mask 87 sheet pixels in from the car's left edge.
            Mask.DrawOrigin.Y = DrawRect.Height - 1;
            Mask.DrawOrigin.X = 186;
            Mask.Draw(pointspritebatch, DungeonTiles, TrainPos + new Vector2(StaminaSpaController.HorizontalTraingOffsetForSpa, 0), TrainScale, 0, true);
        }

    }
}
