/*
 * Slides a gas can sprite in horizontally by adding a lerp value to its X, while a black copy
 * stays at the base location. Drawing depends only on the current lerp value, so the spawn and
 * remove calls only retarget it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.MonsterHunter.MonsterHunterMainScreen
{
    class GasCan : GameObject
    {
        LerpHandler_Float lerper;

        public GasCan()
        {
            DrawRect = new Rectangle(161, 594, 9, 10);
            lerper = new LerpHandler_Float();
            scale = 8;
            DrawOrigin.Y = DrawRect.Height;
            lerper.SetLerp(true, 700, 700, 1);
        }

        public void UpdateGasCan(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
        }

        public void SpawnInGasCan()
        {
            lerper.SetLerp(false, 0, 700, 3);
        }

        public void RemoveGasCan()
        {
            lerper.SetLerp(false, 700, 700, 3);
        }

        public void DrawGasCan(SpriteBatch pointspritebatch, Texture2D DungeonTiles, float OffsetX)
        {
            // At a value of 0 the black copy is skipped, and at 700 or more the moving can is
            // skipped. In between both are drawn.
            if (lerper.Value != 0)
            {
                Draw(pointspritebatch, DungeonTiles, vLocation + new Vector2(OffsetX, 0), scale, 0, true, DrawRect, 0.8f, Color.Black);
            }
            if (lerper.Value < 700)
            {
                Draw(pointspritebatch, DungeonTiles, vLocation + new Vector2(OffsetX + lerper.Value, 0), scale, 0, true);
            }
        }
    }
}
