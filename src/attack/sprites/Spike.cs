/*
 * A spike sprite cut from the main sheet as a 9 by 14 pixel rectangle and drawn centred. Draw
 * doubles the caller's scale and uses its absolute value for Y, so a negative scale mirrors only
 * along X; the tint comes from GetColour.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro.attack.sprites
{
    class Spike : SimpleSprite
    {        
        public Spike()
        {
            DrawtoRectangle = true;
            DrawRect = new Rectangle(860, 71, 9, 14);
            SetDrawOriginToCentre();
        }
        public override void Draw(Vector2 translate, float relativescale, float rotation, float alpha)
        {
            relativescale *= 2;
            WorldOffsetDraw(mPointSpriteBatch, mSpriteSheets["SpriteSheet"], translate, new Vector2(relativescale, Math.Abs(relativescale)), rotation, true, DrawRect, alpha, GetColour());
        }
    }
}
