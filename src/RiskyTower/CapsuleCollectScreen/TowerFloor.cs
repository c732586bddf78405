/*
 * Draws the ground strip and its tree line as one 84-pixel tile repeated from world X -11000 up to
 * 11000, placed relative to the tower's draw origin. Tower builds it with its own origin and calls
 * DrawFloor before drawing itself.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro.RiskyTower.CapsuleCollectScreen
{
    class TowerFloor : GameObject
    {
        GameObject Trees;
        public TowerFloor(Vector2 TowerDrawOrigin)
        {

            DrawRect = new Rectangle(537, 1008, 84, 16);
            // A negative origin pushes the strip down by the distance from the tower origin to the
            // bottom of the 1024-pixel-tall tower sprite, which lines it up with the tower base.
            DrawOrigin.Y = -(1024 - TowerDrawOrigin.Y);

            scale = Game1.PixelScale;


            Trees = new GameObject();
            Trees.DrawRect = new Rectangle(537, 954, 84, 54);
            Trees.scale = Game1.PixelScale;
            Trees.DrawOrigin.Y = Trees.DrawRect.Height;
            // Adding the strip's offset to the trees' own height makes their bottom edge sit on
            // the top of the strip.
            Trees.DrawOrigin.Y += DrawOrigin.Y;
        }







        public void DrawFloor(SpriteBatch pointspritebatch, Texture2D TowerSheet)
        {
            float ScaleReductionToOldValues =0.7f;

           float SkyScale= Game1.WorldOriginandScale.Z;
            SkyScale = 1 + (SkyScale - 1) * ScaleReductionToOldValues;

            // The tree origin is recomputed on every draw because the intro branch below can
            // change the strip's origin.
            Trees.DrawOrigin.Y = Trees.DrawRect.Height;
            Trees.DrawOrigin.Y += DrawOrigin.Y;
            int CurrentNumberOfFloors = 0;

          float  _LeftMostDequeueable  = -11000;
          float   _YPos = 0;
          if (Game1.gamestate == GameState.RiskyTowerIntro)
          {

              // On the intro screen the strip is drawn at a fixed Y of 608, matching the tower's
              // intro position.
              DrawOrigin.Y = 0;
              _YPos = 608;
          }
                // Each tile advances X by 84 × PixelScale until X reaches 11000.
                while (_LeftMostDequeueable < 11000)
                {
                    CurrentNumberOfFloors++;
              
                    WorldOffsetDraw(pointspritebatch, TowerSheet,new Vector2(_LeftMostDequeueable, _YPos ), Game1.PixelScale, 0, true);
                    Trees.WorldOffsetDraw(
                            pointspritebatch, TowerSheet
                             ,new Vector2(_LeftMostDequeueable, _YPos), Game1.PixelScale, 0, true
                             );


                    _LeftMostDequeueable += DrawRect.Width * Game1.PixelScale;
            }
        }
    }
}
