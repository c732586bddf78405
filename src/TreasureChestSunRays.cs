using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// Burst of light rays behind an opening chest or a reveal: copies of the light-ray sprite
    /// spread evenly round a circle, growing to full size in half a second and turning slowly,
    /// neighbours in opposite directions so the burst shimmers.
    /// </summary>
    class TreasureChestSunRays : GameObject
    {
        float[] RayAngles;
        bool DrawInWorldSpace;
        float Growth;

        public TreasureChestSunRays()
        {
            DrawRect = DiceShard.LightRays01;
            SetDrawOriginToCentre();
            RayAngles = new float[0];
        }

        /// <summary>
        /// Starts the burst at Location. With FadeOut the rays fade away over two seconds; without
        /// it they stay until the owner stops drawing them.
        /// </summary>
        public void BeginRays(Vector2 Location, bool _DrawInWorldSpace, int NumberOfRays, bool FadeOut = true)
        {
            vLocation = Location;
            DrawInWorldSpace = _DrawInWorldSpace;
            Growth = 0;
            RayAngles = new float[NumberOfRays];
            for (int i = 0; i < NumberOfRays; i++)
            {
                RayAngles[i] = MathHelper.TwoPi * i / NumberOfRays;
            }

            SetAlpha(false, 1f, 1f, 1f);
            if (FadeOut)
            {
                SetAlpha(true, 2f, 1f, 0f);
            }
        }

        public void UpdateRays(float DeltaTime)
        {
            Growth = Math.Min(1f, Growth + DeltaTime * 2f);
            for (int i = 0; i < RayAngles.Length; i++)
            {
                RayAngles[i] += (i % 2 == 0 ? 0.3f : -0.3f) * DeltaTime;
            }
            UpdateColours(DeltaTime);
        }

        /// <summary>
        /// ExtraRotation turns the whole burst on top of each ray's own angle.
        /// </summary>
        public void DrawRays(SpriteBatch spritebatch, Texture2D SpriteSheet, Vector2 Offset, float ExtraRotation)
        {
            for (int i = 0; i < RayAngles.Length; i++)
            {
                if (DrawInWorldSpace)
                {
                    WorldOffsetDraw(spritebatch, SpriteSheet, vLocation + Offset, scale * Growth, RayAngles[i] + ExtraRotation, true);
                }
                else
                {
                    Draw(spritebatch, SpriteSheet, vLocation + Offset, scale * Growth, RayAngles[i] + ExtraRotation, true);
                }
            }
        }
    }
}
