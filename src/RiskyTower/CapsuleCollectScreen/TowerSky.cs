/*
 * Draws the backdrop behind the tower, from back to front: a one-pixel column stretched into the
 * sky gradient, the star field with the moon, two star panels without the moon on either side, the
 * sun mask, and then the clouds. The star layers scale and shift with the world zoom and vertical
 * offset. The clouds take the star layer's scale and origin, so they move with it. On the intro
 * screen each layer is instead anchored to the bottom of the reference screen. UpdateTowerSky only
 * moves the clouds.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro.RiskyTower.CapsuleCollectScreen
{
    class TowerSky
    {
        GameObject SunMask;
        IAP.Sky sky;
        GameObject SkyStrip;
        Vector2 VectorScale;
        GameObject StarSky;
        GameObject StarSkyNoMoon;
        TowerClouds[] towerclouds;

        public TowerSky()
        {
            SunMask = new GameObject();
            SunMask.DrawRect = new Rectangle(715, 832, 305, 81);
            // This scale makes the 305-pixel mask span the full reference screen width.
            SunMask.scale = Game1.ReferenceScreenRes.X / SunMask.DrawRect.Width;
            SunMask.DrawOrigin.Y = SunMask.DrawRect.Height;
            SkyStrip = new GameObject();
            SkyStrip.DrawRect = new Rectangle(1022, 0, 1, 1024);
            //scale will be set in the draw method
            VectorScale = new Vector2(Game1.ReferenceScreenRes.X, 569 / 950f);

            StarSky = new GameObject();
            StarSky.DrawRect = new Rectangle(597, 668, 423, 155);
            StarSky.vLocation = new Vector2(512, 0);
            StarSky.scale = Game1.PixelScale;
            StarSky.DrawOrigin.X = StarSky.DrawRect.Width * 0.5f;
            StarSkyNoMoon = new GameObject();
            StarSkyNoMoon.DrawRect = new Rectangle(752, 668, 268, 155);

            // The number of clouds is chosen at random, between 15 and 50.
            towerclouds = new TowerClouds[Game1.Rnd.Next(15, 50)];
            for (int i = 0; i < towerclouds.Length; i++)
            {
                towerclouds[i] = new TowerClouds();
            }

        }


        public void UpdateTowerSky(float DeltaTime)
        {

            for (int i = 0; i < towerclouds.Length; i++)
            {
                towerclouds[i].UpdateClouds(DeltaTime);
            }
        }

        public void DrawTowerSky(SpriteBatch pointspritebatch, Texture2D TowerSheet, Vector2 TowerLocation, Vector2 DrawOriginForTower, Tower tower, bool SkipClouds)
        {

            if (Game1.gamestate == GameState.RiskyTowerIntro)
            {
                // On the intro screen the 1024-pixel strip is stretched to the full reference
                // screen height.
                VectorScale.Y = Game1.ReferenceScreenRes.Y / SkyStrip.DrawRect.Height;
            }


            SkyStrip.Draw(pointspritebatch, TowerSheet, Vector2.Zero, VectorScale, 0 ,true, SkyStrip.DrawRect, 1, Color.White);



            //draw moon
            StarSky.scale = 1;
            // The world zoom Z drives the star scale; Z = 0.5 gives 1 + 3 = 4.
            StarSky.scale = 1 + 6 * Game1.WorldOriginandScale.Z;
            // The origin drops as world Y rises: Y 5000 gives 0.02 × 1000 = 20, and any Y of 6000
            // or more is clamped to 0 below.
            StarSky.DrawOrigin.Y = 0.02f * (6000 - Game1.WorldOriginandScale.Y);
            if (StarSky.DrawOrigin.Y < 0)
            {
                StarSky.DrawOrigin.Y = 0;
            }

            if (Game1.gamestate == GameState.RiskyTowerIntro)
            {
                StarSky.vLocation.Y = Game1.ReferenceScreenRes.Y;
                StarSky.DrawOrigin.Y = StarSky.DrawRect.Height + 170;
            }

            StarSky.Draw(pointspritebatch, TowerSheet);

            // This is half the moon panel's width at the no-moon panel's scale; the two side
            // panels are placed this far either side of the moon panel's centre.
            float ExtraWidth = StarSky.DrawRect.Width * StarSkyNoMoon.scale * 0.5f;
            //left side
            StarSkyNoMoon.vLocation = new Vector2(StarSky.vLocation.X + ExtraWidth, StarSky.vLocation.Y);
            // The whole origin is reset on every draw because the second panel leaves origin X at
            // the panel width.
            StarSkyNoMoon.DrawOrigin = new Vector2(0, StarSky.DrawOrigin.Y);
            StarSkyNoMoon.scale = StarSky.scale;
            StarSkyNoMoon.Draw(pointspritebatch, TowerSheet);
            // With origin X at the full width, the second copy ends at its location and extends to
            // the left.
            StarSkyNoMoon.DrawOrigin.X = StarSkyNoMoon.DrawRect.Width; //mirror
            //right side
            StarSkyNoMoon.vLocation = new Vector2(StarSky.vLocation.X - ExtraWidth, StarSky.vLocation.Y);

            if (Game1.gamestate == GameState.RiskyTowerIntro)
            {
                StarSkyNoMoon.vLocation.Y = Game1.ReferenceScreenRes.Y;
                StarSkyNoMoon.DrawOrigin.Y = StarSkyNoMoon.DrawRect.Height;
            }

            StarSkyNoMoon.Draw(pointspritebatch, TowerSheet);

            //mask
            SunMask.vLocation = Game1.TranslateLocationToWorldOffsetandScale(DrawOriginForTower + TowerLocation);
            // Outside the intro screen, the sun mask is pinned at X 0 and Y 569, with its bottom
            // edge on that point.
            SunMask.vLocation.X = 0;
            SunMask.vLocation.Y = 569;

            if (Game1.gamestate == GameState.RiskyTowerIntro)
            {
                SunMask.DrawOrigin.Y = SunMask.DrawRect.Height;
                SunMask.vLocation.Y = Game1.ReferenceScreenRes.Y;
            }

            SunMask.Draw(pointspritebatch, TowerSheet);
            if (!SkipClouds)
            {
                for (int i = 0; i < towerclouds.Length; i++)
                {
                    // The clouds reuse the star layer's scale and origin, so they rise and fall
                    // with it.
                    towerclouds[i].DrawClouds(pointspritebatch, TowerSheet, StarSky.scale, StarSky.DrawOrigin, tower);

                }

            }
        }
    }
}
