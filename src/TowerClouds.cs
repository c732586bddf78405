/*
 * A cloud that drifts left at its own constant speed and wraps around within a 6000-unit band.
 * TowerSky creates, updates and draws each cloud, passing in the star layer's scale and origin so
 * the clouds move with the stars.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using PrilaTro.RiskyTower;

namespace PrilaTro
{
    class TowerClouds:GameObject
    {float Speed;
        public TowerClouds()
        {
            DrawRect = new Rectangle(625, 915, 385, 72);
           // Values 0 to 2 choose a small cloud, and 3 keeps the large default rect.
           int CloudShape = Game1.Rnd.Next(0, 4);
            if (CloudShape == 0)
            { DrawRect = new Rectangle(634, 1006, 93,18); }
            if (CloudShape == 1)
            { DrawRect = new Rectangle(729, 988, 115,36); }
            if (CloudShape == 2)
            { DrawRect = new Rectangle(845, 1005, 108,19); }
            vLocation = new Vector2(Game1.Rnd.Next(-3000, 3000), Game1.Rnd.Next(272, 512));
            scale = Game1.PixelScale;
            DrawOrigin.X = DrawRect.Width * 0.5f;
            // Each cloud moves at 10 to 19 units per second.
            Speed = Game1.Rnd.Next(0, 10);
            Speed += 10;
        }

        public void UpdateClouds(float DeltaTime)
        {
            vLocation.X -= DeltaTime * Speed;
            // Once the cloud passes X -3000 it jumps back to 3000.
            if (vLocation.X < -3000)
            {
                vLocation.X = 3000;
            }
        }
        
        public void DrawClouds(SpriteBatch pointspritebatch, Texture2D TowerrSheet, float StarSkyScale, Vector2 StarSkyDrawOrigin, Tower tower)
        {

DrawOrigin.Y = StarSkyDrawOrigin.Y;

float _CloudLocationX = vLocation.X - 512;
_CloudLocationX *= Game1.WorldOriginandScale.Z;
_CloudLocationX = 512 - _CloudLocationX;


// The cloud's position is scaled by the tower's scale, offset by the tower's location and
// converted to screen space, and the sprite is drawn at 8 times the zoom.
Vector2 CloudLocation = Game1.TranslateLocationToWorldOffsetandScale(tower.vLocation + vLocation * tower.scale);
                      Draw(pointspritebatch, TowerrSheet, CloudLocation, Game1.WorldOriginandScale.Z * 8, 0, true);
        }
    }
}
