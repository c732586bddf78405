/*
 * A standing miner sprite placed at x 420 on the shared world floor at world scale; its update
 * only advances colour effects, and its draw adds a caller offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;


namespace PrilaTro.IAP
{
    class DrillGuy : GameObject
    {
        public DrillGuy()
        {

            scale = IAPWorldGameManager.WorldScale;
            DrawRect = CharacterRectangles.MinerGuy;
            vLocation = new Vector2(420, IAPWorldGameManager.WorldFloor);
            // Setting the origin's Y to the sprite height anchors the bottom edge at vLocation, so
            // the sprite stands on WorldFloor.
            DrawOrigin.Y = DrawRect.Height;
        }

        public void UpdateDrillGuy(float DeltaTime)
        {
            UpdateColours(DeltaTime);
        }

        public void DrawDrillGuy(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Vector2 Offset)
        {

            Draw(pointspritebatchtoplayer, SpriteSheet, vLocation + Offset, scale, 0, true);
        }
    }
}
