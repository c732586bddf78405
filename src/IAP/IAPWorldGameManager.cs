/*
 * Builds and animates the backdrop scene behind the purchase overlay: sky, trees, a drill machine
 * and a drill guy, all shifted by one shared horizontal offset. The constructor sets the shared
 * world scale and starts the offset lerp. UpdateIAPWorld advances that lerp and copies its value
 * into Offset, then updates only the machine and the guy. DrawIAPWorld paints the layers in a
 * fixed order using that offset.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.IAP
{
    class IAPWorldGameManager
    {
        /// <summary>
        /// Every constructor call overwrites this with 3 times the screen multiplier's Y, so a Y of
        /// 0.5 gives 1.5. PlayerGuy reads it, so a PlayerGuy built afterwards gets the new value.
        /// </summary>
        internal static float WorldScale = 2;
        internal static float WorldFloor = 750;

        DrillGuy drillguy;
        DrillMachine drillmachine;
        Sky sky;
        LerpHandler_Float lerper;
        Trees trees;
        Vector2 Offset;
        public IAPWorldGameManager()
        {
            WorldScale = 3 * Game1.ScreenRationReductionMultiplier.Y;
            lerper = new LerpHandler_Float();
            LerpWorldOffScreen(true);
            // Offset holds -1700 until the first update replaces it with the lerp value.
            Offset = new Vector2(-1700, 0 );
            trees = new Trees();
            sky = new Sky();
            drillguy = new DrillGuy();
            drillmachine = new DrillMachine();
        }

        public void LerpWorldOffScreen(Boolean LerpOn)
        {
            if(LerpOn)
            {
                lerper.SetLerp(true, 0, -1700, 2);
            }
            else
            {
                lerper.SetLerp(false, -1700, 0, 2);
            }
        }


        public void UpdateIAPWorld(float DeltaTime)
        {
            // The lerp advances before its value is copied, so Offset is never a frame behind.
            lerper.UpdateLerpHandler(DeltaTime);
            Offset.X = lerper.Value;

            drillmachine.UpdateDrillMachine(DeltaTime);
            drillguy.UpdateDrillGuy(DeltaTime);
        }

        public void DrawIAPWorld(SpriteBatch pointspritebatchtoplayer, Texture2D DungeonTiles, Texture2D SpriteSheet)
        {
            sky.DrawSky(pointspritebatchtoplayer, DungeonTiles, SpriteSheet, Offset);
            trees.DrawTrees(pointspritebatchtoplayer, DungeonTiles, Offset);
            drillmachine.DrawDrillMachine(pointspritebatchtoplayer, DungeonTiles, Offset);
            if(!Game1.Fature_MinerForUncutDiceHasBeenNotBeenFoundYet)
            {
                drillguy.DrawDrillGuy(pointspritebatchtoplayer, SpriteSheet, Offset);
            }
        }

    }
}
