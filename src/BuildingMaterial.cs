using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// A building piece as loot and as an icon: a brick sprite that bobs gently while shown.
    /// </summary>
    class BuildingMaterial : GameObject
    {
        static internal Rectangle BuildingMaterialRect = new Rectangle(241, 117, 10, 9);

        const float BobHeight = 3f;
        const float BobSpeed = 3f;
        float BobTimer;

        public BuildingMaterial()
        {
            DrawRect = BuildingMaterialRect;
            DrawtoRectangle = true;
            SetDrawOriginToCentre();
        }

        public void UpdateBuildingMaterial(float DeltaTime)
        {
            BobTimer += DeltaTime * BobSpeed;
            UpdateColours(DeltaTime);
        }

        /// <summary>
        /// Draws at vLocation plus Offset, raised by the current bob, at the material's scale and
        /// alpha.
        /// </summary>
        public void DrawBuildingMaterial(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset)
        {
            Vector2 bob = new Vector2(0, (float)Math.Sin(BobTimer) * BobHeight);
            Draw(pointspritebatch, SpriteSheet, vLocation + Offset + bob, scale, Rotation, true, DrawRect, fAlpha, GetColour());
        }
    }
}
