/*
 * Draws a single heading string at a fixed position of (10, 10) plus a caller-supplied offset. Its
 * colour, alpha and scale come from the inherited GameObject state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.StickerCollectionScreen
{
    class rev_StickerSetHeding : GameObject
    {
        string Heading;

        public rev_StickerSetHeding()
        {
            Heading = "Null";
            vLocation = new Vector2(10f, 10f);
        }
        public void DrawHeading(SpriteBatch pointspritebatch, Vector2 Offset, SpriteFont GameFont)
        {
            // The final size is the object's own scale multiplied by the world zoom Z, so the
            // heading shrinks and grows with the view.
            TextFunctions.DrawTextWithDropShadow(Heading, scale*Game1.WorldOriginandScale.Z, Game1.TranslateLocationToWorldOffsetandScale(vLocation + Offset), GetColour(), fAlpha,  GameFont, pointspritebatch ,Game1.ScreenResolution, true, false);
        }
    }

}
