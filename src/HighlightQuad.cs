using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// A softly pulsing square behind a selected or attacking character. In battle it follows the
    /// character's sprite, which stands on its feet; on the menus it is centred on the slot.
    /// </summary>
    public class HighlightQuad : GameObject
    {
        private Vector2 Size;
        private Vector2 CentreOffset;
        private float PulseTimer;

        public HighlightQuad()
        {
            DrawtoRectangle = true;
            DrawRect = Game1.WhitePixelRect;
            DrawOrigin = new Vector2(0.5f, 0.5f);
            Size = Vector2.Zero;
            CentreOffset = Vector2.Zero;
        }

        public void SetUpHighlightQuadForMenu(float QuadScale, Rectangle AreaToCover)
        {
            Size = new Vector2(AreaToCover.Width, AreaToCover.Height) * QuadScale;
            CentreOffset = Vector2.Zero;
        }

        /// <summary>
        /// Sizes the quad a little larger than the sprite and centres it on the sprite, which is
        /// drawn Height + FlightHeight sprite pixels above the character's location.
        /// </summary>
        public void UpdateHighlightQuad(float DeltaTime, float CharacterScale, Vector2 Location, Rectangle CharacterRect, float Height, float Width, int FlightHeight)
        {
            PulseTimer += DeltaTime;
            vLocation = Location;
            Size = new Vector2(Width + 4f, Height + 4f) * CharacterScale;
            CentreOffset = new Vector2(0f, -(Height * 0.5f + FlightHeight) * CharacterScale);
        }

        public void DrawHighlightQuad(SpriteBatch pointspritebatch, Texture2D SpriteSheet, bool ForMenu, Vector2 Location, float Alpha)
        {
            float pulse = 0.15f + 0.1f * (float)Math.Sin(PulseTimer * 4f);
            Vector2 centre = ForMenu ? Location : Location + CentreOffset;
            Draw(pointspritebatch, SpriteSheet, centre, Size, 0f, true, Game1.WhitePixelRect, Alpha * pulse, Color.White, DrawOrigin);
        }
    }
}
