/*
 * Draws a character sprite at eight times scale, anchored by its bottom centre at (100, 700). A
 * float lerper that UpdateEskimo advances slides it in horizontally from 512 to the left.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.PVP_Mode.BuyMoreFrozenDice
{
    class Eskimo : GameObject
    {
        LerpHandler_Float lerper;

        public Eskimo()
        {
            DrawRect = CharacterRectangles.EskimoRect;
            scale = 8;
            vLocation = new Vector2(100, 700);
            SetDrawOriginToCentre();
            // Moving the origin to the bottom edge makes vLocation the sprite's base, so the large
            // scale grows it upward from y 700.
            DrawOrigin.Y = DrawRect.Height;
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, -512, 1);
        }

        public void UpdateEskimo(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
        }

        public void DrawEskimo(SpriteBatch pointspritebatch, Vector2 PageOffset, Texture2D SpriteSheet)
        {
            Draw(pointspritebatch, SpriteSheet, vLocation + new Vector2(lerper.Value, 0) + PageOffset, scale, 0, true);
        }

    }
}
