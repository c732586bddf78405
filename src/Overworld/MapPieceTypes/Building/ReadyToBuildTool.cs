using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.Overworld.MapPieceTypes.Building
{
    /// <summary>
    /// The build tool that bobs over a building ready to be unlocked, so the player knows to tap
    /// it.
    /// </summary>
    class ReadyToBuildTool : GameObject
    {
        float Timer;
        float BobHeight;

        public ReadyToBuildTool(MapPieceType _piecetype)
        {
            DrawRect = new Rectangle(0, 384, 16, 16);
            SetDrawOriginToCentre();
        }

        /// <summary>
        /// Bobs up and down by 4 world units, once a second.
        /// </summary>
        public void UpdateBuildTool(float DeltaTime)
        {
            Timer += DeltaTime;
            BobHeight = (float)Math.Sin(Timer * MathHelper.TwoPi) * 4f;
        }

        /// <summary>
        /// Drawn above the centre of the building, which sits at PieceLocation plus OffsetToCenter
        /// at the piece's scale.
        /// </summary>
        public void DrawBuildTool(SpriteBatch spritebatchtoplayer, Texture2D OverWorldSheet, Vector2 PieceLocation, Vector2 OffsetToCenter, float PieceScale)
        {
            Vector2 Location = PieceLocation + OffsetToCenter * PieceScale - new Vector2(0, OffsetToCenter.Y * PieceScale + DrawRect.Height + BobHeight);
            WorldOffsetDraw(spritebatchtoplayer, OverWorldSheet, Location, scale, 0f, true);
        }
    }
}
