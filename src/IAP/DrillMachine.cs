/*
 * A drill machine sprite, drawn from the dungeon tile sheet, standing at x 500 on the shared world
 * floor at world scale; its update does nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;


namespace PrilaTro.IAP
{
    class DrillMachine : GameObject
    {
        public DrillMachine()
        {
            DrawRect = new Rectangle(126, 552, 61, 30);
            scale = IAPWorldGameManager.WorldScale;
            vLocation = new Vector2(500, IAPWorldGameManager.WorldFloor);
            // An origin Y equal to the 30-pixel source height puts the sprite's base on
            // WorldFloor.
            DrawOrigin.Y = DrawRect.Height;
        }

        public void UpdateDrillMachine(float DeltaTime)
        {

        }

        public void DrawDrillMachine(SpriteBatch pointspritebatchtoplayer, Texture2D DungeonTiles, Vector2 Offset)
        {

            Draw(pointspritebatchtoplayer, DungeonTiles, vLocation + Offset, scale, 0, true);
        }
    }
}
