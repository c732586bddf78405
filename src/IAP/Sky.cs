/*
 * Draws the sky in three tinted layers, each moved by the caller's offset: a full-screen dark
 * fill, a stretched gradient strip, and a band running from the bottom edge toward the world
 * floor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.IAP
{
    class Sky : GameObject
    {
        Vector2 DrawScale;
        Vector3 SkyBaseCLR;
        public Sky()
        {
            DrawRect = new Rectangle(0,768,1,256);
            // The 1-pixel-wide, 256-tall strip is stretched to the reference width and the
            // reference height, so a reference height of 1024 gives a vertical factor of 4.
            DrawScale = new Vector2(Game1.ReferenceScreenRes.X , Game1.ReferenceScreenRes.Y / DrawRect.Height );
            SkyBaseCLR = new Vector3(0.6f,0.6f,1f);
            SetAllColours(1, 1, 1);

        }

        public void UpdateSky(float DeltaTime)
        {
        }

        public void DrawSky(SpriteBatch pointspritebatchtoplayer, Texture2D DungeonTiles, Texture2D SpriteSheet, Vector2 Offset)
        {
            Draw(pointspritebatchtoplayer, DungeonTiles, Vector2.Zero + Offset, new Vector2(Game1.ReferenceScreenRes.X,Game1.ReferenceScreenRes.Y), 0, true, Game1.DungeonTilesWhitePixelRect, fAlpha, new Color(0, 0, 0.1f));
            Draw(pointspritebatchtoplayer, DungeonTiles, Offset + new Vector2(0, Game1.ReferenceScreenRes.Y), new Vector2(DrawScale.X, -DrawScale.Y), 0, true, DrawRect, fAlpha, new Color(0.15f, 0.15f, 0.4f));
            // The band height is WorldFloor minus the reference height, so with a height of 1024
            // it is 750 - 1024 = -274.
            Draw(pointspritebatchtoplayer, SpriteSheet, Offset + new Vector2(0, Game1.ReferenceScreenRes.Y), new Vector2(DrawScale.X, IAPWorldGameManager.WorldFloor - Game1.ReferenceScreenRes.Y), 0, true, Game1.WhitePixelRect, fAlpha, new Color(0.1f,0.25f,0.2f),new Vector2(0,0));
        }

    }
}
