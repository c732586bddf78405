/*
 * Builds the tower scene for the current room: the tower sprite, the sky behind it and a tiled
 * ground strip in front of its base. The constructor picks the tower's draw origin and platform
 * side from the room number, then builds the sky and ground, which depend on that origin. Each
 * frame, UpdateTower moves the clouds, DrawTowerBehindHero draws the sky, and DrawTower draws the
 * ground and then the tower.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro.RiskyTower
{
    class TowerWorld
    {
        public TowerWorld()
        {
        }
    }

    class Tower : GameObject
    {
 CapsuleCollectScreen.TowerSky towersky;
        CapsuleCollectScreen.TowerFloor towerfloor;

        /// <summary>
        /// Because this flag is static, the platform side chosen by the most recently built Tower
        /// is visible to other classes.
        /// </summary>
        internal static bool UsingPlatformOnTheRight;

        public Tower()
        {
            UsingPlatformOnTheRight = true;
            DrawRect = new Rectangle(00, 0, 493,
               1024);
            scale = Game1.PixelScale;

            UsingPlatformOnTheRight = false;
            // After a first band of rooms 0 to 6, rooms come in bands of five. Each band raises
            // the origin further up the 1024-pixel sprite and switches the platform side; for
            // example, room 9 gives (365, 862) on the right.
            if(Game1.CurrentRoom < 7){
                DrawOrigin = new Vector2(8, 936);
                UsingPlatformOnTheRight = false;
        }
            else if (Game1.CurrentRoom < 12)
            {
                DrawOrigin = new Vector2(365, 862);
                UsingPlatformOnTheRight = true;
            }
            else  if (Game1.CurrentRoom < 17)
            {
                DrawOrigin = new Vector2(5, 758);
                UsingPlatformOnTheRight = false;
            }
            else  if (Game1.CurrentRoom < 22)
            {
                DrawOrigin = new Vector2(340, 675);
                UsingPlatformOnTheRight = true;
            }
            else  if (Game1.CurrentRoom < 27)
            {
                DrawOrigin = new Vector2(34, 601);
                UsingPlatformOnTheRight = false;
            }
            else  if (Game1.CurrentRoom < 32)
            {
                DrawOrigin = new Vector2(327, 486);
                UsingPlatformOnTheRight = true;
            }
            else  if (Game1.CurrentRoom < 37)
            {
                DrawOrigin = new Vector2(61, 407);
                UsingPlatformOnTheRight = false;
            }
            else  if (Game1.CurrentRoom < 42)
            {
                DrawOrigin = new Vector2(325, 274);
                UsingPlatformOnTheRight = true;
            }
            else  if (Game1.CurrentRoom < 47)
            {
                DrawOrigin = new Vector2(40, 162);
                UsingPlatformOnTheRight = false;
            }
            else{
                // Rooms 47 and above use the top of the sprite.
                DrawOrigin = new Vector2(188, 6);
                UsingPlatformOnTheRight = true;
            }
            //new setting for teh Intro Screen
            if (Game1.gamestate == GameState.RiskyTowerIntro)
            {
                // On the intro screen the tower is anchored by its bottom edge.
                DrawOrigin = new Vector2(8, 1024);
                UsingPlatformOnTheRight = false;
                vLocation.Y = 722;
            }
            towersky = new CapsuleCollectScreen.TowerSky();
            // The ground is built after the origin is set because the strip derives its offset
            // from that origin.
            towerfloor = new CapsuleCollectScreen.TowerFloor(DrawOrigin);
        }




        public void UpdateTower(float DeltaTime)
        {
            towersky.UpdateTowerSky(DeltaTime);
        }

        public void DrawTowerBehindHero(SpriteBatch pointspritebatch, Texture2D TowerSheet, bool SkipClouds)
        {
            towersky.DrawTowerSky(pointspritebatch, TowerSheet, vLocation, DrawOrigin,this,SkipClouds);
        }
        public void DrawTower(SpriteBatch pointspritebatch, Texture2D TowerSheet)
        {
            // The ground is drawn first so that the tower draws over it.
            towerfloor.DrawFloor(pointspritebatch,TowerSheet);

            //Intro Screen setttings
            if (Game1.gamestate == GameState.RiskyTowerIntro)
            { 
   DrawOrigin = new Vector2(8, 1024);
                UsingPlatformOnTheRight = false;
                // On the intro screen the tower is drawn at Y 608, the same height TowerFloor uses
                // for the ground there.
                vLocation.Y = 608;
            }

            WorldOffsetDraw(pointspritebatch, TowerSheet);
        }

    }
}
